/*
 * Calls a remote delegation service over REST and turns its JSON replies into schema objects. The
 * constructor reads the base address from configuration once. Each method appends its endpoint
 * name and bundles the authorization header, a new Guid and any payload into CallServiceParams. It
 * sends them through ServiceHelper.CallRestService. A null or empty reply yields null rather than
 * an exception, so callers must check the result.
 */
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class DelegationClientProxy : IDelegationClient
    {
        private const string FINDENDPOINT = "Get";
        private const string GETALLENDPOINT = "GetAll";
        private const string GETBYIDENDPOINT = "GetByID";

        string _authorizationHeader = string.Empty;

        private string serviceUri = null;

        public DelegationClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // Endpoint names are added to this value by plain concatenation, so it must end with
            // the separator the service expects. If it were null, new Uri would get only the
            // endpoint name and reject it as not absolute.
            serviceUri = ConfigManager.GetValue("DelegationService");
        }
        public GetDelegationResult Get(Expression<Func<QuabeTix.CommonEntities.Schema.Delegation, Boolean>> predicate, Guid identityWorkID)
        {
            GetDelegationParams getParams = new GetDelegationParams()
            {
                predicate = predicate,
                IdentityWorkID = identityWorkID
            };

            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getParams);
            string result = ServiceHelper.CallRestService(callServiceParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetDelegationResult>(result);
            }
            return null;
        }

        public GetDelegationResult GetAll()
        {
            // GetAll sends no payload, only the header and the Guid.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid());
            string result = ServiceHelper.CallRestService(callServiceParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetDelegationResult>(result);
            }
            return null;
        }

        public Delegation GetByID(string code)
        {
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), code);
            string result = ServiceHelper.CallRestService(callServiceParams);

            if (!string.IsNullOrEmpty(result))
            {
                // The reply is read as a single Delegation, not as the result wrapper that Get and
                // GetAll return.
                return JsonSerializer.DeserializeObject<Delegation>(result);
            }
            return null;
        }
    }
}
