/*
 * Serves the currency custom configuration calls in process by going straight to
 * CurrencyCustomConfigurationManager. Every method takes a manager from the static CreateInstance
 * property inside a using block and disposes it when the call ends. Synchronous methods block on
 * the manager's task through .Result, while the async methods await the same manager calls. The
 * two Get shapes differ: one packs the expression and ids into CurrencyCustomGetParams for
 * manager.Get, and the other calls Find and wraps its return in a new result object.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Result;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    public class CurrencyCustomConfigurationClientLocal : ICurrencyCustomConfigurationClient
    {
        /// <summary>
        /// Stored from the constructor. The methods here get their manager through CreateInstance,
        /// which takes no arguments, so the header is not handed to the manager.
        /// </summary>
        string _authorizationHeader = string.Empty;
        public CurrencyCustomConfigurationClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        #region CurrencyCustomConfiguration

        /// <summary>
        /// Blocks on the manager's task with .Result; if that task faults, the exception arrives
        /// wrapped in an AggregateException rather than as the manager threw it.
        /// </summary>
        public EnableResult Enable(EnableParams enableParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                EnableResult result = manager.Enable(enableParams).Result;
                return result;
            }
        }

        /// <summary>
        /// Builds CurrencyCustomGetParams with identityWorkId mapped to CompanyId, so the caller's
        /// work id becomes the company value the manager's Get receives.
        /// </summary>
        public GetAllCurrencyCustomOrDefaultResult Get(System.Linq.Expressions.Expression<Func<CurrencyCustomConfiguration, bool>> expressionToFind, Guid identityWorkId, Guid instanceID, Guid serviceId)
        {
            CurrencyCustomGetParams currencyCustomKeyParams = new CurrencyCustomGetParams
            {
                 CompanyId = identityWorkId,
                 ExpressionToFind = expressionToFind,
                 InstanceID = instanceID,
                 ServiceId = serviceId
            };

            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                // The using block disposes the manager only after .Result has returned, so the
                // query has finished before disposal.
                GetAllCurrencyCustomOrDefaultResult result = manager.Get(currencyCustomKeyParams).Result;
                return result;
            }
        }

        public GetCurrencyCustomConfigurationResult Get(GetCurrencyCustomConfigurationParams getCurrencyCustomConfigurationParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                // Unlike the other methods, Find returns its value directly rather than as a task.
                // The expression and IdentityWorkID are passed through, and the three middle
                // arguments are left null.
                var result = manager.Find(getCurrencyCustomConfigurationParams.Expression, null, null, null, getCurrencyCustomConfigurationParams.IdentityWorkID);
                // The wrapper is always created, so an empty find shows up as whatever Find
                // returned inside CurrencyCustomConfiguration, never as a null result object.
                GetCurrencyCustomConfigurationResult getCurrencyCustomConfigurationResult = new GetCurrencyCustomConfigurationResult();
                getCurrencyCustomConfigurationResult.CurrencyCustomConfiguration = result;
                return getCurrencyCustomConfigurationResult;
            }
        }

        /// <summary>
        /// Passes the params object unchanged and blocks on the task, the same pattern the other
        /// getters below use.
        /// </summary>
        public GetAllCurrencyCustomResult GetAllCustom(GetAllCurrencyCustomParams getAllCurrencyCustomParams)
        {

            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetAllCurrencyCustomResult result = manager.GetAllCustom(getAllCurrencyCustomParams).Result;
                return result;
            }
        }

        public GetAllCurrencyCustomOrDefaultResult GetAllCustomOrDefault(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomWithDefaultParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetAllCurrencyCustomOrDefaultResult result = manager.GetAllCustomOrDefault(getAllCurrencyCustomWithDefaultParams).Result;
                return result;
            }
        }

        /// <summary>
        /// Primary-key lookup: the params go to the manager as is, and the result is read through
        /// .Result.
        /// </summary>
        public GetCustomByPrimaryKeyResult GetCustomByPrimaryKey(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetCustomByPrimaryKeyResult result = manager.GetCustomByPrimaryKey(getCustomByPrimaryKeyParams).Result;
                return result;
            }
        }

        /// <summary>
        /// Same as GetCustomByPrimaryKey but calls the manager's OrDefault variant; the fallback
        /// choice is made inside the manager.
        /// </summary>
        public GetCustomByPrimaryKeyOrDefaultResult GetCustomByPrimaryKeyOrDefault(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyWithDefaultParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetCustomByPrimaryKeyOrDefaultResult result = manager.GetCustomByPrimaryKeyOrDefault(getCustomByPrimaryKeyWithDefaultParams).Result;
                return result;
            }
        }

        /// <summary>
        /// Crea la Configuracion de Moneda
        /// </summary>
        /// <param name="setCurrencyCustomConfigurationParams"></param>
        /// <returns></returns>
        public SetCurrencyCustomConfigurationsResult Set(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams)
        {
            // Blocks until the manager's Set task has finished, so when this returns the manager's
            // work is done; a failure surfaces as an AggregateException.
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                SetCurrencyCustomConfigurationsResult result = manager.Set(setCurrencyCustomConfigurationParams).Result;
                return result;
            }
        }
        #endregion

        #region CurrencyCustomConfiguration Async

        /// <summary>
        /// Awaits inside the using block, so the manager is disposed only after the awaited task
        /// completes. Returning the task without awaiting would let the using dispose the manager
        /// while its work is still pending.
        /// </summary>
        public async Task<EnableResult> EnableAsync(EnableParams enableParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                EnableResult result = await manager.Enable(enableParams);
                return result;
            }
        }

        /// <summary>
        /// Maps the parameters the same way as the synchronous Get, with identityWorkId becoming
        /// CompanyId, then awaits manager.Get.
        /// </summary>
        public async Task<GetAllCurrencyCustomOrDefaultResult> GetAsync(System.Linq.Expressions.Expression<Func<CurrencyCustomConfiguration, bool>> expressionToFind, Guid identityWorkId, Guid instanceID, Guid serviceId)
        {
            CurrencyCustomGetParams currencyCustomGetParams = new CurrencyCustomGetParams
            {
                CompanyId = identityWorkId,
                ExpressionToFind = expressionToFind,
                InstanceID = instanceID,
                ServiceId = serviceId
            };


            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetAllCurrencyCustomOrDefaultResult result = await manager.Get(currencyCustomGetParams);
                return result;
            }
        }

        public async Task<GetCurrencyCustomConfigurationResult> GetAsync(GetCurrencyCustomConfigurationParams getCurrencyCustomConfigurationParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                // Uses FindAsync in place of Find with the same argument order, including nulls in
                // the three middle slots.
                var result = await manager.FindAsync(getCurrencyCustomConfigurationParams.Expression, null, null, null, getCurrencyCustomConfigurationParams.IdentityWorkID);

                GetCurrencyCustomConfigurationResult getCurrencyCustomConfigurationResult = new GetCurrencyCustomConfigurationResult();
                getCurrencyCustomConfigurationResult.CurrencyCustomConfiguration = result;
                return getCurrencyCustomConfigurationResult;
            }
        }

        /// <summary>
        /// Awaits GetAllCustom inside the using, so exceptions come through unwrapped instead of as
        /// an AggregateException.
        /// </summary>
        public async Task<GetAllCurrencyCustomResult> GetAllCustomAsync(GetAllCurrencyCustomParams getAllCurrencyCustomParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetAllCurrencyCustomResult result = await manager.GetAllCustom(getAllCurrencyCustomParams);
                return result;
            }
        }

        public async Task<GetAllCurrencyCustomOrDefaultResult> GetAllCustomOrDefaultAsync(GetAllCurrencyCustomOrDefaultParams getAllCurrencyCustomWithDefaultParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetAllCurrencyCustomOrDefaultResult result = await manager.GetAllCustomOrDefault(getAllCurrencyCustomWithDefaultParams);
                return result;
            }
        }

        /// <summary>
        /// Async primary-key lookup; disposal waits for the awaited result, as in the other async
        /// methods.
        /// </summary>
        public async Task<GetCustomByPrimaryKeyResult> GetCustomByPrimaryKeyAsync(GetCustomByPrimaryKeyParams getCustomByPrimaryKeyParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetCustomByPrimaryKeyResult result = await manager.GetCustomByPrimaryKey(getCustomByPrimaryKeyParams);
                return result;
            }
        }

        public async Task<GetCustomByPrimaryKeyOrDefaultResult> GetCustomByPrimaryKeyOrDefaultAsync(GetCustomByPrimaryKeyOrDefaultParams getCustomByPrimaryKeyWithDefaultParams)
        {
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                GetCustomByPrimaryKeyOrDefaultResult result = await manager.GetCustomByPrimaryKeyOrDefault(getCustomByPrimaryKeyWithDefaultParams);
                return result;
            }
        }

        /// <summary>
        /// Crea la Configuracion de Moneda
        /// </summary>
        /// <param name="setCurrencyCustomConfigurationParams"></param>
        /// <returns></returns>
        public async Task<SetCurrencyCustomConfigurationsResult> SetAsync(SetCurrencyCustomConfigurationParams setCurrencyCustomConfigurationParams)
        {
            // Awaits the manager's Set before leaving the using block, so the manager outlives the
            // write it started.
            using (CurrencyCustomConfigurationManager manager = CurrencyCustomConfigurationManager.CreateInstance)
            {
                SetCurrencyCustomConfigurationsResult result = await manager.Set(setCurrencyCustomConfigurationParams);
                return result;
            }
        }
        #endregion
    }
}
