/*
 * Adds to the configuration client an UpdateByKey that targets one instance, plus Task-returning
 * forms of its other calls. UpdateByKey fills an UpdateByKeyParams from its arguments and posts it
 * to serviceUri plus UPDATEBYKEYENDPOINT with the shared _authorizationHeader and a new Guid. It
 * returns the deserialized reply, or null when the reply is empty. Each Async method runs the
 * matching synchronous call on the thread pool through Task.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Params_Results;

namespace QuabeTix.CommonApp.Client
{
    // Rest of ConfigClientProxy: the UpdateByKey of an instance and the asynchronous forms of its calls.
    public partial class ConfigClientProxy
    {
        public UpdateByKeyResult UpdateByKey(string key, string value, Guid identityWorkID, Guid instanceID, bool? encrypted)
        {
            UpdateByKeyParams updateRequest = new UpdateByKeyParams();
            updateRequest.Key = key;
            updateRequest.Value = value;
            updateRequest.IdentityWorkID = identityWorkID;
            updateRequest.InstanceID = instanceID;
            // encrypted is nullable and is passed on as given, so null, true and false reach the
            // service as three distinct values.
            updateRequest.Encrypted = encrypted;

            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEBYKEYENDPOINT), Guid.NewGuid(), updateRequest);
            string response = ServiceHelper.CallRestService(callParams);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<UpdateByKeyResult>(response);
            }
            return null;
        }

        /// <summary>
        /// Exceptions from the wrapped call are stored in the returned task and surface when it is
        /// awaited.
        /// </summary>
        public Task<List<Config>> GetFromViewAsync(Guid identityWorkID, Guid instanceID, string[] keys) => Task.Run(() => GetFromView(identityWorkID, instanceID, keys));

        public Task<CreateConfigResult> CreateAsync(List<Config> toCreate, Guid identityWorkID) => Task.Run(() => Create(toCreate, identityWorkID));

        public Task<CreateConfigResult> CreateAsync(List<Config> toCreate, Guid identityWorkID, bool? encrypted) => Task.Run(() => Create(toCreate, identityWorkID, encrypted));

        public Task<UpdateConfigResult> UpdateAsync(List<Config> toUpdate, Guid identityWorkID) => Task.Run(() => Update(toUpdate, identityWorkID));

        public Task<UpdateConfigResult> UpdateAsync(List<Config> toUpdate, Guid identityWorkID, bool? encrypted) => Task.Run(() => Update(toUpdate, identityWorkID, encrypted));

        /// <summary>
        /// This overload has no instanceID and calls the four-argument UpdateByKey declared with
        /// the rest of ConfigClientProxy, not the one above.
        /// </summary>
        public Task<UpdateByKeyResult> UpdateByKeyAsync(string key, string value, Guid identityWorkID, bool? encrypted) => Task.Run(() => UpdateByKey(key, value, identityWorkID, encrypted));

        public Task<UpdateByKeyResult> UpdateByKeyAsync(string key, string value, Guid identityWorkID, Guid instanceID, bool? encrypted) => Task.Run(() => UpdateByKey(key, value, identityWorkID, instanceID, encrypted));

        public Task<GetConfigResult> GetAsync(Expression<Func<Config, bool>> expression, Guid identityWorkID) => Task.Run(() => Get(expression, identityWorkID));

        public Task<GetListConfigResult> GetListConfigAsync(GetListConfigParams getListConfigParams) => Task.Run(() => GetListConfig(getListConfigParams));

        public Task<GetAllListConfigResult> GetAllListConfigAsync(GetAllListConfigParams getAllListConfigParams) => Task.Run(() => GetAllListConfig(getAllListConfigParams));

        public Task<DeleteConfigResult> DeleteAsync(List<Guid> toDelete, Guid identityWorkID) => Task.Run(() => Delete(toDelete, identityWorkID));

        /// <summary>
        /// Here instanceID comes before identityWorkID, matching UpdateByInstance, while the other
        /// methods take identityWorkID first.
        /// </summary>
        public Task<UpdateByInstanceResult> UpdateByInstanceAsync(List<UpdateByKeyParams> listUpdateKeyParams, Guid instanceID, Guid identityWorkID) => Task.Run(() => UpdateByInstance(listUpdateKeyParams, instanceID, identityWorkID));
    }
}
