/*
 * Calls a remote REST service for payment methods. Each method builds a URI from the configured
 * base address plus an endpoint name. It wraps its arguments in CallServiceParams with the stored
 * authorization header and a new Guid, sends them through ServiceHelper.CallRestService and
 * deserializes the JSON reply into the result type. An empty or null reply becomes a null return
 * instead of a deserialization attempt. The base address is read once in the constructor, so every
 * call depends on that configuration value.
 */
using System;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Results.Base;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;
using Serialize.Linq.Extensions;
using QuabeTix.CommonEntities.Core;
using System.Transactions;

namespace QuabeTix.CommonEntities.Client
{
    public class PaymentMethodClientProxy : IPaymentMethodClient
    {
        /// <summary>
        /// Endpoint names are joined to serviceUri by plain string concatenation, so the configured
        /// base must already end with its own separator: a base ending in "/" plus "GetAll" gives
        /// ".../GetAll".
        /// </summary>
        private const string FINDENDPOINT = "Get";
        private const string GETALLENDPOINT = "GetAll";
        private const string GETBYIDENDPOINT = "GetByID";
        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;

        public PaymentMethodClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // This is read once per instance. If the key yields null, null + "Get" is just "Get",
            // which new Uri rejects as not absolute, so every call would throw.
            serviceUri = ConfigManager.GetValue("PaymentMethodService");
        }

        public GetPaymentMethodResult Get(Expression<Func<PaymentMethod, bool>> predicate, Guid identityWorkID)
        {
            GetPaymentMethodParams parameters = new GetPaymentMethodParams();
            // The expression tree is put on the parameters object as it is, together with the
            // caller's identityWorkID, and sent as the request's only element.
            parameters.predicate = predicate;
            parameters.IdentityWorkID = identityWorkID;

            CallServiceParams peticionParams =
                new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), new object[]
                {
                    parameters
                });

            var result = ServiceHelper.CallRestService(peticionParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetPaymentMethodResult>(result);
            }
            return null;
        }
        public GetPaymentMethodResult GetAll()
        {
            CallServiceParams peticionParams =
                new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), null);

            var result = ServiceHelper.CallRestService(peticionParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetPaymentMethodResult>(result);
            }
            return null;
        }
        public PaymentMethod GetByID(string code)
        {
            CallServiceParams peticionParams =
                new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), new object[]
                {
                    code
                });

            var result = ServiceHelper.CallRestService(peticionParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<PaymentMethod>(result);
            }
            return null;
        }
        
    }
}
