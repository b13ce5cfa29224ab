/*
 * Sends currency configuration queries to a remote REST service at the address stored under the
 * CurrencyConfigurationService configuration key. Each method builds its params object, appends
 * the endpoint constant to that address, and calls ServiceHelper.CallRestService with the
 * authorization header and a new Guid. It then deserializes the JSON reply; a null or empty reply
 * gives null.
 */
using System;
using System.Linq.Expressions;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Config;
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyConfigurationClientProxy : ICurrencyConfigurationClient
    {
        private string _authorizationHeader = string.Empty;
        private const string FINDENDPOINT = "Get";
        private const string FINDALLENDPOINT = "GetAll";
        /// <summary>
        /// Read once in the constructor and used as a string prefix, so "base/" + "GetAll" targets
        /// "base/GetAll". A later change to the configured value is not seen by an instance that is
        /// already built.
        /// </summary>
        private string serviceUri = null;

        public CurrencyConfigurationClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = ConfigManager.GetValue("CurrencyConfigurationService");
        }
        public GetAllCurrencyConfigurationResult GetAll(PagingParams pagingParams)
        {
            GetAllCurrencyConfigurationParams getAllCurrencyConfigurationParams = new GetAllCurrencyConfigurationParams();
            getAllCurrencyConfigurationParams.PagingParams = pagingParams;
            // A new Guid is generated on each call as the identity argument.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new System.Uri(serviceUri + FINDALLENDPOINT), Guid.NewGuid(), getAllCurrencyConfigurationParams);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if(!string.IsNullOrEmpty(serviceResponse))
            {
                return JsonSerializer.DeserializeObject<GetAllCurrencyConfigurationResult>(serviceResponse);
            }
            return null;
        }

        /// <summary>
        /// Sends the expression inside GetCurrencyConfigurationParams to the Get route and reads
        /// the reply as GetCurrencyConfigurationResult.
        /// </summary>
        public GetCurrencyConfigurationResult Get(Expression<Func<CurrencyConfiguration, bool>> expression)
        {
            GetCurrencyConfigurationParams getCurrencyConfigurationParams = new GetCurrencyConfigurationParams();
            getCurrencyConfigurationParams.Expression = expression;

            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new System.Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getCurrencyConfigurationParams);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                return JsonSerializer.DeserializeObject<GetCurrencyConfigurationResult>(serviceResponse);
            }
            return null;
        }
    }
}
