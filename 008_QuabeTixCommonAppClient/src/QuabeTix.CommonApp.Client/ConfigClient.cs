/*
 * Declares the contract for a client over Config records. Each operation comes as a blocking
 * method and as a Task-returning twin with the same parameters, so an implementer must keep both
 * lists in step. Most calls take an identityWorkID Guid alongside the data. GetFromView, the
 * instance-scoped UpdateByKey overload and UpdateByInstance also take an instanceID. Filters
 * arrive as LINQ expression trees over Config rather than compiled delegates, so an implementation
 * can inspect or translate them. Results come back in per-operation result types, except
 * GetFromView, which returns a plain list of Config.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Params_Results;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace QuabeTix.CommonApp.Client
{
    public interface IConfigClient
    {
        List<Config> GetFromView(Guid identityWorkID, Guid instanceID, string[] keys);
        CreateConfigResult Create(List<Config> toCreate, Guid identityWorkID);
        /// <summary>
        /// The Encrypted argument is a nullable Boolean, so callers may pass null as well as true
        /// or false. The two-argument overload above has no such argument.
        /// </summary>
        CreateConfigResult Create(List<Config> toCreate, Guid identityWorkID, Boolean? Encrypted);
        UpdateConfigResult Update(List<Config> toUpdate, Guid identityWorkID);
        UpdateConfigResult Update(List<Config> toUpdate, Guid identityWorkID, Boolean? Encrypted);
        UpdateByKeyResult UpdateByKey(string key, string value, Guid identityWorkID, Boolean? encrypted);
        /// <summary>
        /// This UpdateByKey overload adds an instanceID. The other overload takes only the key,
        /// value, identityWorkID and flag.
        /// </summary>
        UpdateByKeyResult UpdateByKey(string key, string value, Guid identityWorkID, Guid instanceID, Boolean? encrypted);
        GetConfigResult Get(Expression<Func<Config, bool>> expression, Guid identityWorkID);
        GetListConfigResult GetListConfig(GetListConfigParams getListConfigParams);
        GetAllListConfigResult GetAllListConfig(GetAllListConfigParams getAllListConfigParams);
        DeleteConfigResult Delete(List<Guid> toDelete, Guid identityWorkID);
        /// <summary>
        /// Takes a list of UpdateByKeyParams rather than a single key and value, and the instanceID
        /// is given once for the whole list.
        /// </summary>
        UpdateByInstanceResult UpdateByInstance(List<UpdateByKeyParams> listUpdateKeyParams, Guid instanceID, Guid identityWorkID);

        Task<List<Config>> GetFromViewAsync(Guid identityWorkID, Guid instanceID, string[] keys);
        Task<CreateConfigResult> CreateAsync(List<Config> toCreate, Guid identityWorkID);
        Task<CreateConfigResult> CreateAsync(List<Config> toCreate, Guid identityWorkID, Boolean? Encrypted);
        Task<UpdateConfigResult> UpdateAsync(List<Config> toUpdate, Guid identityWorkID);
        Task<UpdateConfigResult> UpdateAsync(List<Config> toUpdate, Guid identityWorkID, Boolean? Encrypted);
        Task<UpdateByKeyResult> UpdateByKeyAsync(string key, string value, Guid identityWorkID, Boolean? encrypted);
        Task<UpdateByKeyResult> UpdateByKeyAsync(string key, string value, Guid identityWorkID, Guid instanceID, Boolean? encrypted);
        Task<GetConfigResult> GetAsync(Expression<Func<Config, bool>> expression, Guid identityWorkID);
        Task<GetListConfigResult> GetListConfigAsync(GetListConfigParams getListConfigParams);
        Task<GetAllListConfigResult> GetAllListConfigAsync(GetAllListConfigParams getAllListConfigParams);
        Task<DeleteConfigResult> DeleteAsync(List<Guid> toDelete, Guid identityWorkID);
        Task<UpdateByInstanceResult> UpdateByInstanceAsync(List<UpdateByKeyParams> listUpdateKeyParams, Guid instanceID, Guid identityWorkID);
    }
}
