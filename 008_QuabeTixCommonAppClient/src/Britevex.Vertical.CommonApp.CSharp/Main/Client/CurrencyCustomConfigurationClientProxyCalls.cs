/*
 * Sends each configuration query or write of the currency client to a service endpoint and turns
 * the JSON reply into the matching result type. Every synchronous method ends in the private
 * CallService. CallService joins serviceUri with an endpoint constant, posts the parameters with
 * the shared _authorizationHeader and a new Guid, and deserializes the reply, or returns null when
 * the reply is empty. Each Async method only runs its synchronous twin on the thread pool through
 * Task.Run.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Result;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    // Rest of CurrencyCustomConfigurationClientProxy: its calls to the endpoints that the other part declares.
    public partial class CurrencyCustomConfigurationClientProxy
    {
        /// <summary>
        /// Packs the loose arguments into CurrencyCustomGetParams, where identityWorkId becomes
        /// CompanyId, and reads the reply as a list-with-defaults result.
        /// </summary>
        public GetAllCurrencyCustomOrDefaultResult Get(Expression<Func<CurrencyCustomConfiguration, bool>> expressionToFind, Guid identityWorkId, Guid instanceID, Guid serviceId)
        {
            CurrencyCustomGetParams currencyCustomGetParams = new CurrencyCustomGetParams
            {
                CompanyId = identityWorkId,
                ExpressionToFind = expressionToFind,
                InstanceID = instanceID,
                ServiceId = serviceId
            };
            // Posts to the same FINDENDPOINT as the overload below but deserializes into
            // GetAllCurrencyCustomOrDefaultResult instead of GetCurrencyCustomConfigurationResult,
            // so the two overloads expect different reply shapes from one endpoint.
            return CallService<GetAllCurrencyCustomOrDefaultResult>(FINDENDPOINT, currencyCustomGetParams);
        }

        public GetCurrencyCustomConfigurationResult Get(GetCurrencyCustomConfigurationParams getCurrencyCustomConfigurationParams)
            => CallService<GetCurrencyCustomConfigurationResult>(FINDENDPOINT, getCurrencyCustomConfigurationParams);

        public GetAllCurrencyCustomResult GetAllCustom(GetAllCurrencyCustomParams getAllCurrencyCustomParams)
            => CallService<GetAllCurrencyCustomResult>(FINDALLENDPOINT, getAllCurrencyCustomParams);

        public GetAllCurrencyCustomOrDefaultResult GetAllCustomOrDefault(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomWithDefaultParams)
            => CallService<GetAllCurrencyCustomOrDefaultResult>(FINDALLORDEFAULTENDPOINT, getAllCurrencyCustomWithDefaultParams);

        public GetCustomByPrimaryKeyResult GetCustomByPrimaryKey(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams)
            => CallService<GetCustomByPrimaryKeyResult>(FINDBYPKEYENDPOINT, getCustomByPrimaryKeyParams);

        public GetCustomByPrimaryKeyOrDefaultResult GetCustomByPrimaryKeyOrDefault(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyWithDefaultParams)
            => CallService<GetCustomByPrimaryKeyOrDefaultResult>(FINDBYPKEYORDEFAULTENDPOINT, getCustomByPrimaryKeyWithDefaultParams);

        public EnableResult Enable(EnableParams enableParams)
            => CallService<EnableResult>(ENABLEPOINT, enableParams);

        public SetCurrencyCustomConfigurationsResult Set(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams)
            => CallService<SetCurrencyCustomConfigurationsResult>(SETENDPOINT, setCurrencyCustomConfigurationParams);

        /// <summary>
        /// Task.Run stores any exception thrown by the call in the returned task, so it appears
        /// when the task is awaited rather than at this call.
        /// </summary>
        public Task<GetAllCurrencyCustomOrDefaultResult> GetAsync(Expression<Func<CurrencyCustomConfiguration, bool>> expressionToFind, Guid identityWorkId, Guid instanceID, Guid serviceId)
            => Task.Run(() => Get(expressionToFind, identityWorkId, instanceID, serviceId));

        public Task<GetCurrencyCustomConfigurationResult> GetAsync(GetCurrencyCustomConfigurationParams getCurrencyCustomConfigurationParams)
            => Task.Run(() => Get(getCurrencyCustomConfigurationParams));

        public Task<GetAllCurrencyCustomResult> GetAllCustomAsync(GetAllCurrencyCustomParams getAllCurrencyCustomParams)
            => Task.Run(() => GetAllCustom(getAllCurrencyCustomParams));

        public Task<GetAllCurrencyCustomOrDefaultResult> GetAllCustomOrDefaultAsync(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomWithDefaultParams)
            => Task.Run(() => GetAllCustomOrDefault(getAllCurrencyCustomWithDefaultParams));

        public Task<GetCustomByPrimaryKeyResult> GetCustomByPrimaryKeyAsync(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams)
            => Task.Run(() => GetCustomByPrimaryKey(getCustomByPrimaryKeyParams));

        public Task<GetCustomByPrimaryKeyOrDefaultResult> GetCustomByPrimaryKeyOrDefaultAsync(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyWithDefaultParams)
            => Task.Run(() => GetCustomByPrimaryKeyOrDefault(getCustomByPrimaryKeyWithDefaultParams));

        public Task<EnableResult> EnableAsync(EnableParams enableParams) => Task.Run(() => Enable(enableParams));

        public Task<SetCurrencyCustomConfigurationsResult> SetAsync(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams)
            => Task.Run(() => Set(setCurrencyCustomConfigurationParams));

        /// <summary>
        /// The where T : class constraint lets the method return null for an empty reply; an empty
        /// string and null are treated the same.
        /// </summary>
        private T CallService<T>(string endpoint, object parameters) where T : class
        {
            // serviceUri is joined to the endpoint by plain string concatenation, so it must end
            // with its own separator. new Uri throws UriFormatException if the result is not an
            // absolute address.
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + endpoint), Guid.NewGuid(), parameters);
            string result = ServiceHelper.CallRestService(callParams);
            return string.IsNullOrEmpty(result) ? null : JsonSerializer.DeserializeObject<T>(result);
        }
    }
}
