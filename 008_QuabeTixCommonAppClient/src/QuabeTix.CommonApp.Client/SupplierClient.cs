/*
 * Declares the supplier contract, where most operations come as a blocking method and a
 * Task-returning twin. Writes and deletes take identityWorkID before the instance Guid, while Get,
 * GetAsync, CreateIfNotExists and its twin put the instance Guid first. Callers passing arguments
 * by position must therefore check the order for each method. The import-related create and update
 * methods share CreateSupplierFromImportListResult.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace QuabeTix.CommonApp.Client
{
    public interface ISupplierClient
    {
        CreateSupplierListResult Create(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId);

        Task<CreateSupplierListResult> CreateAsync(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId);

        /// <summary>
        /// CreateFromImport returns a Task even though it lacks the Async suffix, so it and
        /// CreateFromImportAsync have the same signature and return type.
        /// </summary>
        Task<CreateSupplierFromImportListResult> CreateFromImport(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId);

        Task<CreateSupplierFromImportListResult> CreateFromImportAsync(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId);

        CreateSupplierFromImportListResult UpdateFromImport(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId);

        Task<CreateSupplierFromImportListResult> UpdateFromImportAsync(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId);

        CreateSupplierListResult TryCreate(CreateSupplierParams supplierToCreate);

        Task<CreateSupplierListResult> TryCreateAsync(CreateSupplierParams supplierToCreate);

        CreateIfNotExistsSupplierResult CreateIfNotExists(Supplier supplier, Guid instanceId, Guid identityWorkId);

        Task<CreateIfNotExistsSupplierResult> CreateIfNotExistsAsync(Supplier supplier, Guid instanceId, Guid identityWorkId);

        UpdateSupplierListResult Update(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId);

        Task<UpdateSupplierListResult> UpdateAsync(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId);

        GetSupplierListResult Get(Expression<Func<Supplier, bool>> expression, Guid instanceId, Guid identityWorkID);

        Task<GetSupplierListResult> GetAsync(Expression<Func<Supplier, bool>> expression, Guid instanceId, Guid identityWorkID);

        /// <summary>
        /// The second Guid is named company here, where other members use identityWorkID.
        /// instanceId still comes last.
        /// </summary>
        GetSupplierListResult GetByIds(List<Guid> ids, Guid company, Guid instanceId);

        Task<GetSupplierListResult> GetByIdsAsync(List<Guid> ids, Guid company, Guid instanceId);

        GetSupplierListResult GetAll(GetAllSupplierParams getAllSupplierParams);

        Task<GetSupplierListResult> GetAllAsync(GetAllSupplierParams getAllSupplierParams);

        DeleteSupplierListResult Delete(List<Guid> toDelete, Guid identityWorkID, Guid InstanceID);

        Task<DeleteSupplierListResult> DeleteAsync(List<Guid> toDelete, Guid identityWorkID, Guid InstanceID);

        /// <summary>
        /// ImportAsync has no synchronous counterpart and takes a single params object.
        /// </summary>
        Task<ImportSupplierResult> ImportAsync(ImportSupplierParams importSupplierParam);
    }
}
