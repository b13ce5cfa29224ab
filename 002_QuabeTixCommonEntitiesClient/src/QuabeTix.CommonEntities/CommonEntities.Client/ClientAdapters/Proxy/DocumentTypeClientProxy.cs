/*
 * Calls a remote document type service over REST for filtered queries. The constructor reads the
 * base address from configuration. Get wraps the expression and identityWorkID in
 * GetDocumentTypeParams and sends them, with the header and a new Guid, to the Get endpoint. It
 * deserializes a non-empty reply and returns null for a null or empty one. GetAll throws
 * NotSupportedException, so listing every document type is not available through this adapter.
 */
using LanvoDor.Common.Base.Schema.Request.Base;
using LanvoDor.Common.Base.Schema.Response.Base;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using static QuabeTix.CommonEntities.Constants.DocumentTypeServiceConstants;
using System;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class DocumentTypeClientProxy : IDocumentTypeClient
    {
        private const string FINDENDPOINT = "Get";

        string _authorizationHeader = string.Empty;

        private string serviceUri = null;

        public DocumentTypeClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // The endpoint name is appended to this value by plain concatenation, so it must end
            // with the separator the service expects.
            serviceUri = ConfigManager.GetValue("DocumentTypeService");
        }

        public GetDocumentTypeResult Get(Expression<Func<QuabeTix.CommonEntities.Schema.DocumentTypeBase,bool>> expression, Guid identityWorkID)
        {
            GetDocumentTypeParams getParams = new GetDocumentTypeParams()
            {
                Expression = expression,
                IdentityWorkID = identityWorkID
            };

            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getParams);
            string result = ServiceHelper.CallRestService(callServiceParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetDocumentTypeResult>(result);
            }
            return null;
        }

        public GetDocumentTypeResult GetAll()
        {
            throw new NotSupportedException();
        }
    }
}
