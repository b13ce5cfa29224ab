/*
 * Serves configuration reads and writes for the IConfigClient contract by calling
 * CompanyConfigManager directly. Every public method follows one pattern: it takes a fresh manager
 * from CompanyConfigManager.CreateInstance, packs its arguments into the matching params object
 * where one is needed, calls the manager and disposes the manager when the using block ends. No
 * method reads state set by another, so calls need no particular order. The first region blocks on
 * the manager's tasks through .Result, and the second region awaits the same calls and returns
 * tasks.
 */
using LanvoDor.CommonApp.Core;
using LanvoDor.Common.Config;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuabeTix.CommonApp.Schema.Params_Results;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Implementación local del cliente de configuración.
    /// </summary>
    public class ConfigClientLocal : IConfigClient
    {      
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// Stores the header as given, with no check, so a null or empty value is accepted.
        /// </summary>
        public ConfigClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// Returns the manager's list as is rather than a result wrapper, and passes keys through
        /// untouched, so the manager alone decides how an empty or null array is treated. Reading
        /// .Result blocks the calling thread until the query ends, and a failure surfaces wrapped
        /// in an AggregateException.
        /// </summary>
        public List<Config> GetFromView(Guid identityWorkID, Guid instanceID, string[] keys)
        {
            // A new manager is created for each call. The using block disposes it even when the
            // call throws, and .Result is read inside the block, so the manager stays alive until
            // the data is in.
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.GetFromView(identityWorkID, instanceID, keys).Result;
                return result;
            }
        }

        #region UPDATES

        /// <summary>
        /// Leaves Encrypted unset on the params, so the default of CreateConfigParams applies. The
        /// overload below sets encryption explicitly.
        /// </summary>
        public CreateConfigResult Create(List<Config> toCreate, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.Create(new CreateConfigParams()
                {
                    Config = toCreate,
                    IdentityWorkID = identityWorkID
                }).Result;
                return result;
            }
        }

        /// <summary>
        /// Forwards encrypted as is, so null reaches the manager as null rather than being turned
        /// into false.
        /// </summary>
        public CreateConfigResult Create(List<Config> toCreate, Guid identityWorkID, bool? encrypted)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.Create(new CreateConfigParams()
                {
                    Config = toCreate,
                    IdentityWorkID = identityWorkID,
                    Encrypted = encrypted
                }).Result;
                return result;
            }
        }

        /// <summary>
        /// Leaves Encrypted unset, so the default of UpdateConfigParams applies. The next overload
        /// sets it.
        /// </summary>
        public UpdateConfigResult Update(List<Config> toUpdate, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.Update(new UpdateConfigParams()
                {
                    Config = toUpdate,
                    IdentityWorkID = identityWorkID
                }).Result;
                return result;
            }
        }

        /// <summary>
        /// Same call as the previous Update, with encrypted forwarded unchanged, null included.
        /// </summary>
        public UpdateConfigResult Update(List<Config> toUpdate, Guid identityWorkID, bool? encrypted)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.Update(new UpdateConfigParams()
                {
                    Config = toUpdate,
                    IdentityWorkID = identityWorkID,
                    Encrypted = encrypted
                }).Result;
                return result;
            }
        }

        /// <summary>
        /// Builds the params without InstanceID, so the key is updated with InstanceID left at its
        /// default. The five-argument overload further down sets it.
        /// </summary>
        public UpdateByKeyResult UpdateByKey(string key, string value, Guid identityWorkID, bool? encrypted)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.UpdateByKey(new UpdateByKeyParams()
                {
                    Key = key,
                    Value = value,
                    IdentityWorkID = identityWorkID,
                    Encrypted = encrypted
                }).Result;
                return result;
            }
        }

        /// <summary>
        /// The predicate is passed on as an expression tree and is not compiled here, so the
        /// manager can inspect or translate it. identityWorkID travels beside it in the params.
        /// </summary>
        public GetConfigResult Get(Expression<Func<Config, bool>> expression, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.Get(new GetConfigParams()
                {
                    Expression = expression,
                    IdentityWorkID = identityWorkID
                }).Result;
                return result;
            }
        }

        /// <summary>
        /// The ids are sent as ConfigIds. An empty list is passed on unchanged, and the manager
        /// decides what it means.
        /// </summary>
        public DeleteConfigResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.Delete(new DeleteConfigParams()
                {
                    ConfigIds = toDelete,
                    IdentityWorkID = identityWorkID
                }).Result;
                return result;
            }
        }

        /// <summary>
        /// The caller's params object goes untouched to the manager's GetListConfigByInstance, so
        /// any filtering by instance depends on what the caller put into it.
        /// </summary>
        public GetListConfigResult GetListConfig(GetListConfigParams getListConfigParams)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.GetListConfigByInstance(getListConfigParams).Result;
                return result;
            }
        }

        /// <summary>
        /// Uses the same pass-through as GetListConfig, against the manager's GetAllListConfig.
        /// </summary>
        public GetAllListConfigResult GetAllListConfig(GetAllListConfigParams getAllListConfigParams)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.GetAllListConfig(getAllListConfigParams).Result;
                return result;
            }
        }

        /// <summary>
        /// Sends a batch of per-key updates in one manager call. instanceID and identityWorkID are
        /// set once on the outer params, and each item in the list keeps whatever values it already
        /// carries.
        /// </summary>
        public UpdateByInstanceResult UpdateByInstance(List<UpdateByKeyParams> listUpdateKeyParams, Guid instanceID, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.UpdateByInstance(new UpdateByInstanceParams
                {
                    ListUpdateByKeyParams = listUpdateKeyParams,
                    InstanceID = instanceID,
                    IdentityWorkID = identityWorkID
                }).Result;
                return result;
            }
        }

        /// <summary>
        /// Works like the four-argument UpdateByKey but also sets InstanceID, which ties the key
        /// update to one instance.
        /// </summary>
        public UpdateByKeyResult UpdateByKey(string key, string value, Guid identityWorkID, Guid instanceID, bool? encrypted)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = manager.UpdateByKey(new UpdateByKeyParams()
                {
                    Key = key,
                    Value = value,
                    IdentityWorkID = identityWorkID,
                    InstanceID = instanceID,
                    Encrypted = encrypted
                }).Result;
                return result;
            }
        }
        #endregion

        #region ASINCRONOS

        /// <summary>
        /// Each async method awaits inside the using block. Returning the manager's task without
        /// awaiting would dispose the manager when the method returns, possibly before the task
        /// finishes.
        /// </summary>
        public async Task<List<Config>> GetFromViewAsync(Guid identityWorkID, Guid instanceID, string[] keys)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                // An awaited failure surfaces as the original exception, not wrapped the way
                // .Result wraps it in the first region.
                var result = await manager.GetFromView(identityWorkID, instanceID, keys);
                return result;
            }
        }

        /// <summary>
        /// Async counterpart of the two-argument Create, with Encrypted left at the default of the
        /// params.
        /// </summary>
        public async Task<CreateConfigResult> CreateAsync(List<Config> toCreate, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.Create(new CreateConfigParams()
                {
                    Config = toCreate,
                    IdentityWorkID = identityWorkID
                });
                return result;
            }
        }

        /// <summary>
        /// The parameter is spelled Encrypted with a capital letter here, but it is forwarded
        /// exactly like the sync overload's encrypted, null included.
        /// </summary>
        public async Task<CreateConfigResult> CreateAsync(List<Config> toCreate, Guid identityWorkID, bool? Encrypted)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.Create(new CreateConfigParams()
                {
                    Config = toCreate,
                    IdentityWorkID = identityWorkID,
                    Encrypted = Encrypted
                });
                return result;
            }
        }

        /// <summary>
        /// Async counterpart of the two-argument Update, with Encrypted left unset.
        /// </summary>
        public async Task<UpdateConfigResult> UpdateAsync(List<Config> toUpdate, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.Update(new UpdateConfigParams()
                {
                    Config = toUpdate,
                    IdentityWorkID = identityWorkID
                });
                return result;
            }
        }

        /// <summary>
        /// Forwards Encrypted unchanged, so null stays null on UpdateConfigParams.
        /// </summary>
        public async Task<UpdateConfigResult> UpdateAsync(List<Config> toUpdate, Guid identityWorkID, bool? Encrypted)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.Update(new UpdateConfigParams()
                {
                    Config = toUpdate,
                    IdentityWorkID = identityWorkID,
                    Encrypted = Encrypted
                });
                return result;
            }
        }

        /// <summary>
        /// Leaves InstanceID unset, matching the four-argument sync UpdateByKey.
        /// </summary>
        public async Task<UpdateByKeyResult> UpdateByKeyAsync(string key, string value, Guid identityWorkID, bool? encrypted)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.UpdateByKey(new UpdateByKeyParams()
                {
                    Key = key,
                    Value = value,
                    IdentityWorkID = identityWorkID,
                    Encrypted = encrypted
                });
                return result;
            }
        }

        /// <summary>
        /// Sets InstanceID as well, matching the five-argument sync UpdateByKey.
        /// </summary>
        public async Task<UpdateByKeyResult> UpdateByKeyAsync(string key, string value, Guid identityWorkID, Guid instanceID, bool? encrypted)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.UpdateByKey(new UpdateByKeyParams()
                {
                    Key = key,
                    Value = value,
                    IdentityWorkID = identityWorkID,
                    InstanceID = instanceID,
                    Encrypted = encrypted
                });
                return result;
            }
        }

        /// <summary>
        /// The expression tree is handed over without being compiled, as in the sync Get.
        /// </summary>
        public async Task<GetConfigResult> GetAsync(Expression<Func<Config, bool>> expression, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.Get(new GetConfigParams()
                {
                    Expression = expression,
                    IdentityWorkID = identityWorkID
                });
                return result;
            }
        }

        /// <summary>
        /// Forwards the caller's params untouched to GetListConfigByInstance.
        /// </summary>
        public async Task<GetListConfigResult> GetListConfigAsync(GetListConfigParams getListConfigParams)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.GetListConfigByInstance(getListConfigParams);
                return result;
            }
        }

        /// <summary>
        /// Forwards the caller's params untouched to GetAllListConfig.
        /// </summary>
        public async Task<GetAllListConfigResult> GetAllListConfigAsync(GetAllListConfigParams getAllListConfigParams)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.GetAllListConfig(getAllListConfigParams);
                return result;
            }
        }

        /// <summary>
        /// The ids are sent as ConfigIds, and the manager alone decides what an empty list means.
        /// </summary>
        public async Task<DeleteConfigResult> DeleteAsync(List<Guid> toDelete, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.Delete(new DeleteConfigParams()
                {
                    ConfigIds = toDelete,
                    IdentityWorkID = identityWorkID
                });
                return result;
            }
        }

        /// <summary>
        /// Sends the whole batch in one awaited call, with instanceID and identityWorkID set only
        /// on the outer params.
        /// </summary>
        public async Task<UpdateByInstanceResult> UpdateByInstanceAsync(List<UpdateByKeyParams> listUpdateKeyParams, Guid instanceID, Guid identityWorkID)
        {
            using (var manager = CompanyConfigManager.CreateInstance)
            {
                var result = await manager.UpdateByInstance(new UpdateByInstanceParams
                {
                    ListUpdateByKeyParams = listUpdateKeyParams,
                    InstanceID = instanceID,
                    IdentityWorkID = identityWorkID
                });
                return result;
            }
        }

        #endregion
    }
}
