/*
 * Sends exchange-rate operations to a remote REST service. Each public method copies its arguments
 * into the matching schema params object and appends a fixed endpoint name to the base address
 * read from configuration at construction. It then passes the stored authorization header, that
 * address, a new Guid and the params to ServiceHelper.CallRestService. A non-empty reply is
 * deserialized from JSON into the method's result type. A null or empty reply makes the method
 * return null, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CommonApp = QuabeTix.CommonApp;
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using NetStandard = LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonApp.Client
{
    public class ExchangeRateClientProxy : IExchangeRateClient
    {
        /// <summary>
        /// Endpoint names are joined to the base address by plain string concatenation with no
        /// separator, so the configured value must already end with one. A base of "X/" sends
        /// Create to "X/Create", while a base of "X" would send it to "XCreate".
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string FINDENDPOINT = "Get";
        private const string DELETEENDPOINT = "Delete";
        private const string GETBYCURRENCIESDATEENDPOINT = "GetExchangeRateCurrenciesDate";
        private const string GETEXCHANGEHISTORYENDPOINT = "GetExchangeHistory";

        /// <summary>
        /// Passed unchanged into every CallServiceParams; this class never checks it for null or
        /// empty.
        /// </summary>
        private string _authorizationHeader = String.Empty;

        /// <summary>
        /// Holds null only until the constructor assigns it. new Uri(string) needs an absolute
        /// address, so a missing or relative configured value shows up as a UriFormatException on
        /// the first call, not at construction.
        /// </summary>
        private string serviceUri = null;

        public ExchangeRateClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // Read once and kept in the field, so every later call on this instance uses the value
            // from construction time.
            serviceUri          = ConfigManager.GetValue("ExchangeRateService");
        }

        /// <summary>
        /// Sends the whole list in one request. The list is not checked here and goes into the
        /// params unchanged, even when it is null or empty.
        /// </summary>
        public CommonApp.Schema.CreateExchangeRateResult Create(List<CommonApp.Schema.ExchangeRate> toCreate, Guid identityWorkID)
        {
            var parameters = new CommonApp.Schema.CreateExchangeRateParams();

            parameters.ExchangeRate = toCreate;
            parameters.IdentityWorkID = identityWorkID;

            // A new Guid is generated for every request, so two calls never share that value, not
            // even a caller's retry of the same operation.
            CallServiceParams serverparam = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), System.Guid.NewGuid(), parameters);
            string serviceResponse = ServiceHelper.CallRestService(serverparam);
            // A null reply and an empty reply are treated alike: both give a null result, never an
            // empty result object.
            if (!String.IsNullOrEmpty(serviceResponse))
            {
                var result = NetStandard.JsonSerializer.DeserializeObject<CommonApp.Schema.CreateExchangeRateResult>(serviceResponse);
                return result;
            }

            return null;
        }

        public CommonApp.Schema.UpdateExchangeRateResult Update(List<CommonApp.Schema.ExchangeRate> toUpdate, Guid identityWorkID)
        {
            var parameters = new CommonApp.Schema.UpdateExchangeRateParams();

            parameters.ExchangeRate = toUpdate;
            parameters.IdentityWorkID = identityWorkID;

            CallServiceParams serverparam = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), System.Guid.NewGuid(), parameters);
            string serviceResponse = ServiceHelper.CallRestService(serverparam);
            if (!String.IsNullOrEmpty(serviceResponse))
            {
                var result = NetStandard.JsonSerializer.DeserializeObject<CommonApp.Schema.UpdateExchangeRateResult>(serviceResponse);
                return result;
            }

            return null;
        }

        /// <summary>
        /// The filter is not evaluated locally. The expression object is stored in the params and
        /// sent with the request, and the result holds whatever the service matches.
        /// </summary>
        public CommonApp.Schema.GetExchangeRateResult Get(System.Linq.Expressions.Expression<Func<CommonApp.Schema.ExchangeRate, bool>> expression, Guid identityWorkID)
        {
            var parameters = new CommonApp.Schema.GetExchangeRateParams();

            parameters.Expression = expression;
            parameters.IdentityWorkID = identityWorkID;

            CallServiceParams serverparam = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), System.Guid.NewGuid(), parameters);
            string serviceResponse = ServiceHelper.CallRestService(serverparam);
            if (!String.IsNullOrEmpty(serviceResponse))
            {
                var result = NetStandard.JsonSerializer.DeserializeObject<CommonApp.Schema.GetExchangeRateResult>(serviceResponse);
                return result;
            }

            return null;
        }

        /// <summary>
        /// Both currency IDs are Guids, so swapping them still compiles. Here currencyEntityID
        /// comes first and baseCurrencyEntityID second, while GetExchangeHistory takes the base
        /// currency first.
        /// </summary>
        public CommonApp.Schema.GetExchangeRateCurrenciesDateResult GetExchangeRateCurrenciesDate(Guid currencyEntityID, Guid baseCurrencyEntityID, Guid instanceID, Guid identityWorkID, DateTime date)
        {
            var parameters = new CommonApp.Schema.GetExchangeRateCurrenciesDateParams()
            {
                BaseCurrencyEntityID = baseCurrencyEntityID,
                CurrencyEntityID = currencyEntityID,
                IdentityWorkID = identityWorkID,
                InstanceID = instanceID,
                Date = date,
            };

            CallServiceParams serverparam = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYCURRENCIESDATEENDPOINT), System.Guid.NewGuid(), parameters);
            string serviceResponse = ServiceHelper.CallRestService(serverparam);
            if (!String.IsNullOrEmpty(serviceResponse))
            {
                var result = NetStandard.JsonSerializer.DeserializeObject<CommonApp.Schema.GetExchangeRateCurrenciesDateResult>(serviceResponse);
                return result;
            }

            return null;
        }
        /// <summary>
        /// Sends every year in the list in one request. The argument order is base currency,
        /// currency, identityWorkID, instanceID, which differs from GetExchangeRateCurrenciesDate.
        /// </summary>
        public CommonApp.Schema.GetExchangeHistoryResult GetExchangeHistory(List<int> years, Guid baseCurrencyEntityID, Guid currencyEntityID, Guid identityWorkID, Guid instanceID)
        {
            var parameters = new CommonApp.Schema.GetExchangeHistoryParams()
            {
                Years = years,
                BaseCurrencyEntityID = baseCurrencyEntityID,
                CurrencyEntityID = currencyEntityID,
                IdentityWorkID = identityWorkID,
                InstanceID = instanceID
            };

            CallServiceParams serverparam = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETEXCHANGEHISTORYENDPOINT), System.Guid.NewGuid(), parameters);
            string serviceResponse = ServiceHelper.CallRestService(serverparam);
            if (!String.IsNullOrEmpty(serviceResponse))
            {
                var result = NetStandard.JsonSerializer.DeserializeObject<CommonApp.Schema.GetExchangeHistoryResult>(serviceResponse);
                return result;
            }

            return null;
        }

        /// <summary>
        /// Deletes by ID only: the Guids go into ExchangeRateIds, so unlike Create and Update the
        /// caller needs no full ExchangeRate objects.
        /// </summary>
        public CommonApp.Schema.DeleteExchangeRateResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            var parameters = new CommonApp.Schema.DeleteExchangeRateParams();

            parameters.ExchangeRateIds = toDelete;
            parameters.IdentityWorkID = identityWorkID;

            CallServiceParams serverparam = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), System.Guid.NewGuid(), parameters);
            string serviceResponse = ServiceHelper.CallRestService(serverparam);
            if (!String.IsNullOrEmpty(serviceResponse))
            {
                var result = NetStandard.JsonSerializer.DeserializeObject<CommonApp.Schema.DeleteExchangeRateResult>(serviceResponse);
                return result;
            }

            return null;
        }
    }
}
