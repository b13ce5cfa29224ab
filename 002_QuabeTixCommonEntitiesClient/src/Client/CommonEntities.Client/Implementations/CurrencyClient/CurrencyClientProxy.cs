/*
 * Sends currency queries to a remote REST service and turns its JSON replies back into schema
 * objects. The constructor reads the base address from the CurrencyService configuration key once.
 * Each method appends an endpoint name to that address, packs the authorization header and
 * parameters into CallServiceParams, and calls ServiceHelper.CallRestService. It then deserializes
 * the reply, and returns null when the reply is null or empty.
 */
using System;
using LanvoDor.Auth.Client;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Config;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyClientProxy : ICurrencyClient
    {
        private string _authorizationHeader = string.Empty;
        private const string FINDENDPOINT = "Get";
        private const string GETBYIDENDPOINT = "GetByID";
        private const string GETALLENDPOINT = "GetAll";
        /// <summary>
        /// The base address is used as a plain string prefix, so it must end where the endpoint
        /// name begins: "base/" + "Get" gives "base/Get". Without the trailing separator, the name
        /// is glued onto the last path segment.
        /// </summary>
        private string serviceUri = null;

        public CurrencyClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = ConfigManager.GetValue("CurrencyService");
        }

        public GetCurrencyResult Get(Expression<Func<Currency, bool>> predicate, Guid identityWorkID)
        {
            GetCurrencyParams query = new GetCurrencyParams();
            query.predicate = predicate;
            query.IdentityWorkID = identityWorkID;
            // The caller's identityWorkID is passed both inside the query and as the call's own
            // identity argument.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), identityWorkID, query);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                GetCurrencyResult response = (GetCurrencyResult)JsonSerializer.DeserializeObject<GetCurrencyResult>(serviceResponse);
                return response;
            }
            else
            {
                return null;
            }
        }

        public GetCurrencyResult GetAll()
        {
            // Uses the two-argument CallServiceParams form, so this call passes no identity value
            // and no parameter object.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT));
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                GetCurrencyResult response = (GetCurrencyResult)JsonSerializer.DeserializeObject<GetCurrencyResult>(serviceResponse);
                return response;
            }

            return null;
        }

        public Currency GetByID(string code)
        {
            GetCurrencyExtendedParams parameters = new GetCurrencyExtendedParams();
            parameters.Code = code;
            // A fresh Guid is generated for each call here, because GetByID receives no
            // identityWorkID from its caller.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), parameters);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);

            if (!string.IsNullOrEmpty(serviceResponse))
            {
                return (Currency)JsonSerializer.DeserializeObject<Currency>(serviceResponse);
            }
            else
            {
                return null;
            }
        }
    }
}
