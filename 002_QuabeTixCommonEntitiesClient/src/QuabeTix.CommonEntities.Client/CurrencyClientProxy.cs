/*
 * Calls a remote currency service over REST and turns its JSON replies into schema objects. The
 * constructor reads the base address from configuration once. Each method appends its endpoint
 * name to that address and bundles the authorization header, a fresh Guid and any argument into
 * CallServiceParams. It then sends them through ServiceHelper.CallRestService. A null or empty
 * reply becomes a null result, so callers must check it before use.
 */
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyClientProxy : ICurrencyClient
    {
        private const string FINDENDPOINT = "Get";
        private const string GETALLENDPOINT = "GetAll";
        private const string GETBYIDENDPOINT = "GetByID";

        string _authorizationHeader = string.Empty;

        private string serviceUri = null;

        public CurrencyClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // Endpoint names are joined to this value by plain concatenation, so it must already
            // end with the separator the service expects. If it were null, only the endpoint name
            // would reach new Uri, which rejects it as not absolute.
            serviceUri = ConfigManager.GetValue("CurrencyService");
        }

        public GetCurrencyResult Get(Expression<Func<QuabeTix.CommonEntities.Schema.Currency, bool>> predicate, Guid identityWorkID)
        {
            GetCurrencyParams getParams = new GetCurrencyParams()
            {
                predicate = predicate,
                IdentityWorkID = identityWorkID
            };

            // The predicate travels inside GetCurrencyParams as the request payload, together with
            // identityWorkID.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getParams);
            string result = ServiceHelper.CallRestService(callServiceParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetCurrencyResult>(result);
            }
            return null;
        }

        public GetCurrencyResult GetAll()
        {
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid());
            string result = ServiceHelper.CallRestService(callServiceParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetCurrencyResult>(result);
            }
            return null;
        }

        public Currency GetByID(string code)
        {
            // Unlike Get, the payload is the raw code string, and the reply is read as a single
            // Currency rather than a result wrapper.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), code);
            string result = ServiceHelper.CallRestService(callServiceParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<Currency>(result);
            }
            return null;
        }
    }
}
