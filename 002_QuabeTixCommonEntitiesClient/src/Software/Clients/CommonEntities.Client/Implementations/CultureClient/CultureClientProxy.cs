/*
 * Sends culture queries to a remote REST service whose base address comes from the CultureService
 * configuration key, read once in the constructor. All four methods fill the matching params
 * object and append their endpoint constant to the base address. They call
 * ServiceHelper.CallRestService with the authorization header and a newly generated Guid, then
 * deserialize the JSON reply into the matching result type. A null or empty reply gives null
 * instead of an exception, so callers must check for null.
 */
using LanvoDor.Auth.Client;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CultureClientProxy : ICultureClient
    {
        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// These endpoint names are appended verbatim to serviceUri, so renaming one changes the
        /// address that is called.
        /// </summary>
        private const string FINDENDPOINT = "Get";
        private const string GETBYNAMEENDPOINT = "GetByName";
        private const string GETALLENDPOINT = "GetAll";
        private const string GETBYIDENDPOINT = "GetByID";
        /// <summary>
        /// Plain string prefix: with "base/", the Get call goes to "base/Get". If the configured
        /// value is empty, the string is just "Get", which System.Uri rejects as not absolute and
        /// throws on.
        /// </summary>
        private string serviceUri = null;

        public CultureClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = ConfigManager.GetValue("CultureService");
        }

        public GetCultureResult Get(Expression<Func<Culture, bool>> expression)
        {
            GetCultureParams getCultureParams = new GetCultureParams();
            getCultureParams.Expression = expression;
            // Every call gets its own new Guid as the identity argument, so no two calls share
            // one, even within a single caller's operation.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new System.Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getCultureParams);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                return JsonSerializer.DeserializeObject<GetCultureResult>(serviceResponse);
            }
            return null;
        }

        /// <summary>
        /// Paging travels inside GetAllCultureParams, and the reply is deserialized as
        /// GetAllCultureResult, a different type from the one Get returns.
        /// </summary>
        public GetAllCultureResult GetAll(PagingParams paging)
        {
            GetAllCultureParams getCultureParams = new GetAllCultureParams();
            getCultureParams.Paging = paging;
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new System.Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), getCultureParams);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                return JsonSerializer.DeserializeObject<GetAllCultureResult>(serviceResponse);
            }
            return null;
        }

        public GetByIDCultureResult GetByID(Guid IDEntity)
        {
            GetByIDCultureParams getCultureParams = new GetByIDCultureParams();
            getCultureParams.IdEntity = IDEntity;
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new System.Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), getCultureParams);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                return JsonSerializer.DeserializeObject<GetByIDCultureResult>(serviceResponse);
            }
            return null;
        }

        public GetByNameCultureResult GetByName(string name)
        {
            GetByNameCultureParams getCultureParams = new GetByNameCultureParams();
            getCultureParams.name = name;
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new System.Uri(serviceUri + GETBYNAMEENDPOINT), Guid.NewGuid(), getCultureParams);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                return JsonSerializer.DeserializeObject<GetByNameCultureResult>(serviceResponse);
            }
            return null;
        }
    }
}
