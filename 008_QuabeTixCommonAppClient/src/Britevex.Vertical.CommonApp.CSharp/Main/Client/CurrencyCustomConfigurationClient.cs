/*
 * Exposes the currency custom configuration operations through one client. Each instance method
 * forwards to an ICurrencyCustomConfigurationClient adapter that ClientAdapterFactory picks once,
 * in the constructor, from the authorization header and the ClientAdapter kind (Local unless
 * stated). Each synchronous method has an async twin that awaits the same adapter call, so results
 * and faults come from the adapter unchanged. The static GenerateCurrencyCustomConfigurationObject
 * stands apart: it builds a CurrencyCustomConfiguration in memory from ClientConfiguration ids and
 * fixed values, and it never touches the adapter.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Result;
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Implements the same interface as its adapter, so every member keeps the adapter's signature
    /// and is a one-line pass-through.
    /// </summary>
    public class CurrencyCustomConfigurationClient : ICurrencyCustomConfigurationClient
    {
        #region Local Members

        /// <summary>
        /// Set only in the constructor and read by every instance method without a null check, so
        /// it must be non-null once construction returns.
        /// </summary>
        ICurrencyCustomConfigurationClient clientAdapter = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Passes this.GetType(), so the factory gets the runtime type of this instance along with
        /// the header and the adapter kind. With no clientadapter argument, ClientAdapter.Local is
        /// used.
        /// </summary>
        public CurrencyCustomConfigurationClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ICurrencyCustomConfigurationClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        #endregion

        #region Sync Methods

        /// <summary>
        /// Forwards the filter expression and the three ids unchanged. The result type is the same
        /// as GetAllCustomOrDefault's, not a single-item result.
        /// </summary>
        public GetAllCurrencyCustomOrDefaultResult Get(Expression<Func<CurrencyCustomConfiguration, bool>> expressionToFind, Guid identityWorkId, Guid instanceID, Guid serviceId)
        {
            return clientAdapter.Get(expressionToFind, identityWorkId, instanceID, serviceId);
        }

        /// <summary>
        /// Genera un objeto CurrencyCustomConfiguration
        /// </summary>
        /// <param name="singularName"></param>
        /// <param name="pluralName"></param>
        /// <param name="amountDescription"></param>
        /// <param name="currencyId"></param>
        /// <returns></returns>
        public static CurrencyCustomConfiguration GenerateCurrencyCustomConfigurationObject(string singularName, string pluralName, string amountDescription, Guid currencyId)
        {
            // Each call draws new Guids for ID and user, so two generated objects never share
            // them. Company, ServiceID and InstanceID come from ClientConfiguration and repeat
            // across calls. Symbol, both precisions and SymbolPosition are fixed, and CreationDate
            // is taken in UTC at call time. The object is only built and returned; nothing here
            // saves it.
            CurrencyCustomConfiguration currencyCustomConfiguration = new CurrencyCustomConfiguration
            {
                ID = Guid.NewGuid(),
                company = ClientConfiguration.IDENTITYWORKID,
                user = Guid.NewGuid(),
                ServiceID = ClientConfiguration.SERVICEID,
                InstanceID = ClientConfiguration.INSTANCEID,
                Symbol = "$",
                Precision = 4,
                ExchangePrecision = 4,
                SymbolPosition = 1,
                SingularName = singularName,
                PluralName = pluralName,
                AmountDescription = amountDescription,
                CurrencyEntityID = currencyId,
                CreationDate = DateTime.UtcNow,
            };

            return currencyCustomConfiguration;
        }

        #endregion

        #region CurrencyCustomConfigurationDescription

        #region Get

        /// <summary>
        /// Overload chosen by argument type: a params object selects this one, while an expression
        /// plus three ids selects the earlier Get.
        /// </summary>
        public GetCurrencyCustomConfigurationResult Get(GetCurrencyCustomConfigurationParams getCurrencyCustomConfigurationParams)
        {
            return clientAdapter.Get(getCurrencyCustomConfigurationParams);
        }

        #endregion

        #region GetAllCustom

        public GetAllCurrencyCustomResult GetAllCustom(GetAllCurrencyCustomParams getAllCurrencyCustomParams)
        {
            return clientAdapter.GetAllCustom(getAllCurrencyCustomParams);
        }

        #endregion

        #region GetAllCustomOrDefault

        public GetAllCurrencyCustomOrDefaultResult GetAllCustomOrDefault(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomWithDefaultParams)
        {
            return clientAdapter.GetAllCustomOrDefault(getAllCurrencyCustomWithDefaultParams);
        }

        #endregion

        #region GetCustomByPrimaryKey

        public GetCustomByPrimaryKeyResult GetCustomByPrimaryKey(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams)
        {
            return clientAdapter.GetCustomByPrimaryKey(getCustomByPrimaryKeyParams);
        }

        #endregion

        #region GetCustomByPrimaryKeyOrDefault

        public GetCustomByPrimaryKeyOrDefaultResult GetCustomByPrimaryKeyOrDefault(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyWithDefaultParams)
        {
            return clientAdapter.GetCustomByPrimaryKeyOrDefault(getCustomByPrimaryKeyWithDefaultParams);
        }

        #endregion

        /// <summary>
        /// Follows the same forwarding as the getters; what enabling changes is left to the
        /// adapter.
        /// </summary>
        public EnableResult Enable(EnableParams enableParams)
        {
            return clientAdapter.Enable(enableParams);
        }
        #region Set

        /// <summary>
        /// The params object goes to the adapter as is, and its result comes back unchanged.
        /// </summary>
        public SetCurrencyCustomConfigurationsResult Set(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams)
        {
            return clientAdapter.Set(setCurrencyCustomConfigurationParams);
        }

        #endregion

        #endregion

        #region Async Methods

        /// <summary>
        ///  Obtiene Lista de CurrencyCustomConfiguration
        /// </summary>
        /// <param name="expressionToFind">ejemplo: x => x.ID == "dad44fe7-7a4b-42b6-9479-9343660a584f"</param>
        /// <returns></returns>

        public async Task<GetAllCurrencyCustomOrDefaultResult> GetAsync(Expression<Func<CurrencyCustomConfiguration, bool>> expressionToFind,  Guid identityWorkId, Guid instanceID, Guid serviceId)
        {
            // Awaits the adapter task, so any exception that task faults with is rethrown through
            // this method's own task.
            return await clientAdapter.GetAsync(expressionToFind,  identityWorkId,  instanceID,  serviceId);
        }
        #region CurrencyCustomConfigurationDescription

        #region Get

        public async Task<GetCurrencyCustomConfigurationResult> GetAsync(GetCurrencyCustomConfigurationParams getCurrencyCustomConfigurationParams)
        {
            return await clientAdapter.GetAsync(getCurrencyCustomConfigurationParams);
        }

        #endregion

        #region GetAllCustom

        /// <summary>
        /// Async twin of GetAllCustom with the same params object.
        /// </summary>
        public async Task<GetAllCurrencyCustomResult> GetAllCustomAsync(GetAllCurrencyCustomParams getAllCurrencyCustomParams)
        {
            return await clientAdapter.GetAllCustomAsync(getAllCurrencyCustomParams);
        }

        #endregion

        #region GetAllCustomOrDefault

        public async Task<GetAllCurrencyCustomOrDefaultResult> GetAllCustomOrDefaultAsync(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomWithDefaultParams)
        {
            return await clientAdapter.GetAllCustomOrDefaultAsync(getAllCurrencyCustomWithDefaultParams);

        }

        #endregion

        #region GetCustomByPrimaryKey

        public async Task<GetCustomByPrimaryKeyResult> GetCustomByPrimaryKeyAsync(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams)
        {
            return await clientAdapter.GetCustomByPrimaryKeyAsync(getCustomByPrimaryKeyParams);
        }

        #endregion

        #region GetCustomByPrimaryKeyOrDefault

        public async Task<GetCustomByPrimaryKeyOrDefaultResult> GetCustomByPrimaryKeyOrDefaultAsync(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyWithDefaultParams)
        {
            return await clientAdapter.GetCustomByPrimaryKeyOrDefaultAsync(getCustomByPrimaryKeyWithDefaultParams);
        }

        #endregion Get

        /// <summary>
        /// Async twin of Enable; the adapter's task is awaited before its result is returned.
        /// </summary>
        public async Task<EnableResult> EnableAsync(EnableParams enableParams)
        {
            return await clientAdapter.EnableAsync(enableParams);
        }
        #region Set

        /// <summary>
        /// Async twin of Set; it completes only when the adapter's Set task has completed.
        /// </summary>
        public async Task<SetCurrencyCustomConfigurationsResult> SetAsync(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams)
        {
            return await clientAdapter.SetAsync(setCurrencyCustomConfigurationParams);
        }

        #endregion

        #endregion

        #endregion
    }
}
