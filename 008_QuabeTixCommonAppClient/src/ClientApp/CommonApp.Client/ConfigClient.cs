/*
 * Exposes the Config operations through a thin wrapper. The constructor asks ClientAdapterFactory
 * for an IConfigClient implementation named after this class plus the chosen adapter suffix. Every
 * public method except GenerateConfigObject forwards its arguments unchanged to that adapter and
 * returns its result. The synchronous and asynchronous variants mirror each other, and the async
 * ones simply await the adapter's task. GenerateConfigObject only builds a Config in memory and
 * never contacts the adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using ClientConfiguration = QuabeTix.CommonApp.Client.ClientConfiguration;
using QuabeTix.CommonApp.Schema.Params_Results;

namespace QuabeTix.CommonApp.Client
{
    public class ConfigClient : IConfigClient
    {
        /// <summary>
        /// Set once in the constructor. If the factory's cast yields null, each later call throws
        /// NullReferenceException rather than a clear error.
        /// </summary>
        IConfigClient clientAdapter = null;


        public ConfigClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // GetType() returns the runtime type, so with the default Local adapter this looks up
            // "QuabeTix.CommonApp.Client.ConfigClientLocal", while a subclass would look up its
            // own name instead. A type that cannot be found surfaces here as
            // InvalidOperationException.
            clientAdapter = ClientAdapterFactory.GetInstance<IConfigClient>(GetType(), authorizationHeader, clientadapter);
        }



        /// <summary>
        /// Fills a Config with a fresh random ID and user, the current UTC time, StatusID 1 and
        /// fixed text values, taking company and InstanceID from ClientConfiguration's static IDs;
        /// nothing is persisted.
        /// </summary>
        public QuabeTix.CommonApp.Schema.Config GenerateConfigObject()
        {
            Schema.Config config = new Schema.Config()
            {
                ID = Guid.NewGuid(),
                CreationDate = DateTime.UtcNow,
                Description = "Ex4b71f3f8d8fe485898c1341320bae29c",
                Name = "Ex03c565bbe58b4e8099f63a784b32d6ab",
                company = ClientConfiguration.IDENTITYWORKID,
                InstanceID = ClientConfiguration.INSTANCEID,
                user = Guid.NewGuid(),
                Key = "Exce7900eae73d4420b3d6fc430a03da9b",
                Value = "Exa2386d0b5505421286e891ad3310f01b",
                StatusID = 1,
            };

            return config;
        }


        #region CONSULTAS
        /// <summary>
        /// The keys array is passed through as given, and any filtering by instance and keys is
        /// left to the adapter.
        /// </summary>
        public List<QuabeTix.CommonApp.Schema.Config> GetFromView(Guid identityWorkID, Guid instanceID, string[] keys)
        {
            return clientAdapter.GetFromView(identityWorkID,instanceID, keys);
        }
        #endregion

        #region OPERACIONES DE UNIDAD DE NEGOCIO
        public CreateConfigResult Create(List<QuabeTix.CommonApp.Schema.Config> toCreate, Guid identityWorkID)
        {
            return clientAdapter.Create(toCreate, identityWorkID);
        }

        /// <summary>
        /// The nullable encrypted flag is forwarded as is, including null; its handling belongs to
        /// the adapter.
        /// </summary>
        public CreateConfigResult Create(List<QuabeTix.CommonApp.Schema.Config> toCreate, Guid identityWorkID, bool? encrypted)
        {
            return clientAdapter.Create(toCreate, identityWorkID, encrypted);
        }

        public UpdateConfigResult Update(List<QuabeTix.CommonApp.Schema.Config> toUpdate, Guid identityWorkID)
        {
            return clientAdapter.Update(toUpdate, identityWorkID);
        }

        public UpdateConfigResult Update(List<QuabeTix.CommonApp.Schema.Config> toUpdate, Guid identityWorkID, bool? encrypted)
        {
            return clientAdapter.Update(toUpdate, identityWorkID, encrypted);
        }

        /// <summary>
        /// Kept for callers without an instance ID; the attribute points them to the overload that
        /// also takes instanceID.
        /// </summary>
        [Obsolete("Este método sera eliminado usar la sobrecarga con instancia.")]
        public UpdateByKeyResult UpdateByKey(string key, string value, Guid identityWorkID, bool? encrypted)
        {
            return clientAdapter.UpdateByKey(key, value, identityWorkID, encrypted);
        }

        /// <summary>
        /// The expression is passed as an Expression tree rather than a compiled delegate, so the
        /// adapter can inspect or translate it.
        /// </summary>
        public GetConfigResult Get(Expression<Func<QuabeTix.CommonApp.Schema.Config, bool>> expression, Guid identityWorkID)
        {
            return clientAdapter.Get(expression, identityWorkID);
        }

        /// <summary>
        /// Takes a single params object instead of separate arguments and returns the adapter's
        /// result untouched.
        /// </summary>
        public GetListConfigResult GetListConfig(GetListConfigParams getListConfigParams)
        {
            return clientAdapter.GetListConfig(getListConfigParams);
        }

        public GetAllListConfigResult GetAllListConfig(GetAllListConfigParams getAllListConfigParams)
        {
            return clientAdapter.GetAllListConfig(getAllListConfigParams);
        }

        public DeleteConfigResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            return clientAdapter.Delete(toDelete, identityWorkID);
        }

        /// <summary>
        /// Sends a list of key updates scoped to one instance in a single call. The argument order
        /// puts instanceID before identityWorkID, unlike the key-based overloads.
        /// </summary>
        public UpdateByInstanceResult UpdateByInstance(List<UpdateByKeyParams> listUpdateKeyParams, Guid instanceID, Guid identityWorkID)
        {
            return clientAdapter.UpdateByInstance(listUpdateKeyParams, instanceID, identityWorkID);
        }
        public UpdateByKeyResult UpdateByKey(string key, string value, Guid identityWorkID, Guid instanceID, bool? encrypted)
        {
            return clientAdapter.UpdateByKey(key, value, identityWorkID, instanceID, encrypted);
        }
        #endregion


        #region Async
        /// <summary>
        /// Each async method awaits the adapter's task without ConfigureAwait, so continuations
        /// resume on the caller's captured context when one exists. Exceptions from the adapter
        /// propagate through the returned task.
        /// </summary>
        public async Task<List<QuabeTix.CommonApp.Schema.Config>> GetFromViewAsync(Guid identityWorkID, Guid instanceID, string[] keys)
        {
            return await clientAdapter.GetFromViewAsync(identityWorkID,instanceID, keys);
        }

        public async Task<CreateConfigResult> CreateAsync(List<QuabeTix.CommonApp.Schema.Config> toCreate, Guid identityWorkID)
        {
            return await clientAdapter.CreateAsync(toCreate, identityWorkID);
        }

        /// <summary>
        /// The parameter name Encrypted differs only in case from the sync overload's encrypted,
        /// which matters to callers using named arguments.
        /// </summary>
        public async Task<CreateConfigResult> CreateAsync(List<QuabeTix.CommonApp.Schema.Config> toCreate, Guid identityWorkID, bool? Encrypted)
        {
            return await clientAdapter.CreateAsync(toCreate, identityWorkID, Encrypted);
        }

        public async Task<UpdateConfigResult> UpdateAsync(List<QuabeTix.CommonApp.Schema.Config> toUpdate, Guid identityWorkID)
        {
            return await clientAdapter.UpdateAsync(toUpdate, identityWorkID);
        }

        public async Task<UpdateConfigResult> UpdateAsync(List<QuabeTix.CommonApp.Schema.Config> toUpdate, Guid identityWorkID, bool? Encrypted)
        {
            return await clientAdapter.UpdateAsync(toUpdate, identityWorkID, Encrypted);
        }

        public async Task<UpdateByKeyResult> UpdateByKeyAsync(string key, string value, Guid identityWorkID, bool? encrypted)
        {
            return await clientAdapter.UpdateByKeyAsync(key, value, identityWorkID, encrypted);
        }

        public async Task<UpdateByKeyResult> UpdateByKeyAsync(string key, string value, Guid identityWorkID, Guid instanceID, bool? encrypted)
        {
            return await clientAdapter.UpdateByKeyAsync(key, value, identityWorkID, instanceID, encrypted);
        }

        public async Task<GetConfigResult> GetAsync(Expression<Func<QuabeTix.CommonApp.Schema.Config, bool>> expression, Guid identityWorkID)
        {
            return await clientAdapter.GetAsync(expression, identityWorkID);
        }

        public async Task<Schema.Params_Results.GetListConfigResult> GetListConfigAsync(GetListConfigParams getListConfigParams)
        {
            return await clientAdapter.GetListConfigAsync(getListConfigParams);
        }

        public async Task<GetAllListConfigResult> GetAllListConfigAsync(GetAllListConfigParams getAllListConfigParams)
        {
            return await clientAdapter.GetAllListConfigAsync(getAllListConfigParams);
        }

        public async Task<DeleteConfigResult> DeleteAsync(List<Guid> toDelete, Guid identityWorkID)
        {
            return await clientAdapter.DeleteAsync(toDelete, identityWorkID);
        }

        /// <summary>
        /// Async twin of UpdateByInstance, with the same instanceID-then-identityWorkID order.
        /// </summary>
        public async Task<UpdateByInstanceResult> UpdateByInstanceAsync(List<UpdateByKeyParams> listUpdateKeyParams, Guid instanceID, Guid identityWorkID)
        {
            return await clientAdapter.UpdateByInstanceAsync(listUpdateKeyParams, instanceID, identityWorkID);
        }
        #endregion
    }
}
