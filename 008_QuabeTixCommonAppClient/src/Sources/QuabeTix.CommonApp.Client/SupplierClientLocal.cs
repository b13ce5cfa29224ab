/*
 * Exposes supplier create, update, query, delete and import operations by handing each request
 * straight to SupplierManager.Instance in the same process. Each method opens a using block on the
 * manager. Where it is not given a ready-made params object, it packs its loose arguments into the
 * matching one. It then forwards that object and returns the manager's result. The synchronous
 * methods block on Task.Result, so the caller's thread waits and a failure arrives wrapped in an
 * AggregateException; the asynchronous ones await instead.
 */
#region dependencias

using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonApp.Core;
using LanvoDor.Common.Proxy.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Expressions;

#endregion

namespace QuabeTix.CommonApp.Client {
	public class SupplierClientLocal : ISupplierClient {

		#region propiedades

		private string _authorizationHeader = string.Empty;

		#endregion

		#region constructor
		/// <summary>
		/// Stores the header as given, so passing null replaces the empty-string default with null.
		/// </summary>
		public SupplierClientLocal(string authorizationHeader) {
			this._authorizationHeader = authorizationHeader;
		}
		#endregion

		#region métodos síncronos
		/// <summary>
		/// Argument order here is (identityWorkID, instanceId), while CreateIfNotExists, Get and
		/// their async forms take (instanceId, identityWorkID); both are Guids, so swapping them
		/// compiles without error.
		/// </summary>
		public CreateSupplierListResult Create(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId) {
			using (var manager = SupplierManager.Instance) {
				CreateSupplierParams createParams = new CreateSupplierParams() {
					SupplierList = toCreate,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};
				// .Result blocks until the manager's task finishes, and the using block then calls
				// Dispose on the manager even if that task faulted.
				var result = manager.CreateAsync(createParams).Result;
				return result;
			}
		}

		/// <summary>
		/// Forwards the caller-built params unchanged, so the caller must fill in IdentityWorkID
		/// and InstanceID itself.
		/// </summary>
		public CreateSupplierListResult TryCreate(CreateSupplierParams supplierToCreate)
		{
			using (var manager = SupplierManager.Instance) {
				return manager.TryCreateAsync(supplierToCreate).Result;
			}
		}

		/// <summary>
		/// Builds params for a single supplier, not a list; instanceId comes before identityWorkId
		/// in the signature.
		/// </summary>
		public CreateIfNotExistsSupplierResult CreateIfNotExists(Supplier supplier, Guid instanceId, Guid identityWorkId)
		{
			using (var manager = SupplierManager.Instance)
			{
				CreateIfNotExistsSupplierParams createIfNotExistsParam = new CreateIfNotExistsSupplierParams();
				createIfNotExistsParam.Supplier = supplier;
				createIfNotExistsParam.IdentityWorkID = identityWorkId;
				createIfNotExistsParam.InstanceID = instanceId;
				return manager.CreateIfNotExistsAsync(createIfNotExistsParam).Result;
			}
		}
		public UpdateSupplierListResult Update(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId) {
			using (var manager = SupplierManager.Instance) {
				UpdateSupplierListParams updateParams = new UpdateSupplierListParams() {
					SupplierList = toUpdate,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};
				var result = manager.UpdateAsync(updateParams).Result;
				return result;
			}
		}

		/// <summary>
		/// The expression is handed to the manager untouched inside GetSupplierListParams, so how
		/// it is translated or evaluated is decided by the manager's GetAsync.
		/// </summary>
		public GetSupplierListResult Get(Expression<Func<Supplier, bool>> expression, Guid instanceId, Guid identityWorkID) {
			using (var manager = SupplierManager.Instance) {		
				GetSupplierListParams searchParameter = new GetSupplierListParams();				
				searchParameter.IdentityWorkID = identityWorkID;
				searchParameter.InstanceID = instanceId;
                searchParameter.Expression = expression;
               

                var result = manager.GetAsync(searchParameter).Result;				
				return result;
			}		
		}

		/// <summary>
		/// Like TryCreate, takes a ready-made params object and forwards it as is.
		/// </summary>
		public GetSupplierListResult GetAll(GetAllSupplierParams getAllSupplierParams) {
			using(var manager = SupplierManager.Instance) {
				var result = manager.GetAllAsync(getAllSupplierParams).Result;				
				return result;
			}
		}

		/// <summary>
		/// The ids, company and instanceId go positionally to GetByIdsImplAsync instead of through
		/// a params object.
		/// </summary>
		public GetSupplierListResult GetByIds(List<Guid> ids, Guid company, Guid instanceId) {
			using (var manager = SupplierManager.Instance) {				
				var resultProducts = manager.GetByIdsImplAsync(ids, company, instanceId).Result;				
				// The manager returns only the supplier list, so it is wrapped in a new result
				// whose other members keep their defaults.
				var result = new GetSupplierListResult { SupplierList = resultProducts };			
				return result;
			}
		}

		/// <summary>
		/// Deletes by ID only; the IDs travel in SupplierListIDS rather than as Supplier objects.
		/// </summary>
		public DeleteSupplierListResult Delete(List<Guid> toDelete, Guid identityWorkID, Guid instanceId) {
			using (var manager = SupplierManager.Instance) {
				var deleteParameter = new DeleteSupplierListParams() {
					SupplierListIDS = toDelete,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};
				var result = manager.DeleteAsync( deleteParameter).Result;
				return result;
			}
		}
		#endregion

		#region métodos asíncronos

		public async Task<CreateSupplierListResult> CreateAsync(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId)
		{
			using (var manager = SupplierManager.Instance)
			{
				var createParams = new CreateSupplierParams()
				{
					SupplierList = toCreate,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};
				// Awaiting inside the using delays Dispose until the manager's task completes;
				// returning the task without awaiting would dispose the manager while its work
				// could still be running.
				return await manager.CreateAsync(createParams);
			}
		}

		/// <summary>
		/// Asynchronous form of TryCreate; the params object is passed through without changes.
		/// </summary>
		public async Task<CreateSupplierListResult> TryCreateAsync(CreateSupplierParams supplierToCreate)
		{
			using(var manager = SupplierManager.Instance)
			{
				return await manager.TryCreateAsync(supplierToCreate);
			}
		}

		/// <summary>
		/// Same single-supplier params and the same instanceId-before-identityWorkId order as the
		/// synchronous CreateIfNotExists.
		/// </summary>
		public async Task<CreateIfNotExistsSupplierResult> CreateIfNotExistsAsync(Supplier supplier, Guid instanceId, Guid identityWorkId)
		{
			using (var manager = SupplierManager.Instance)
			{
				CreateIfNotExistsSupplierParams createIfNotExistsParam = new CreateIfNotExistsSupplierParams();
				createIfNotExistsParam.Supplier = supplier;
				createIfNotExistsParam.IdentityWorkID = identityWorkId;				
				createIfNotExistsParam.InstanceID = instanceId;
                return await manager.CreateIfNotExistsAsync(createIfNotExistsParam);
			}
		}

		public async Task<UpdateSupplierListResult> UpdateAsync(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId)
		{
			using (var manager = SupplierManager.Instance)
			{
				var updateParameter = new UpdateSupplierListParams()
				{
					SupplierList = toUpdate,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};
				return await manager.UpdateAsync(updateParameter);
			}
		}

		/// <summary>
		/// Same parameter order and expression pass-through as the synchronous Get.
		/// </summary>
		public async Task<GetSupplierListResult> GetAsync(Expression<Func<Supplier, bool>> expression, Guid instanceId, Guid identityWorkID)
		{
			using (var manager = SupplierManager.Instance)
			{				
				GetSupplierListParams searchParameter = new GetSupplierListParams();
				searchParameter.IdentityWorkID = identityWorkID;
				searchParameter.InstanceID = instanceId;
                searchParameter.Expression = expression;
				return await manager.GetAsync(searchParameter);
			}
		}

		public async Task<GetSupplierListResult> GetByIdsAsync(List<Guid> ids, Guid company, Guid instanceId)
		{
			using (var manager = SupplierManager.Instance)
			{
				var result = new GetSupplierListResult();				
				// Same wrapping as GetByIds: only SupplierList is set on the newly created result.
				result.SupplierList = await manager.GetByIdsImplAsync(ids,company,instanceId);
				return result;
			}
		}

		public async Task<GetSupplierListResult> GetAllAsync(GetAllSupplierParams getAllSupplierParams)
		{
			using (var manager = SupplierManager.Instance)
			{				
				return await manager.GetAllAsync(getAllSupplierParams);
			}
		}

		/// <summary>
		/// The parameter named InstanceID is copied into the params property of the same name.
		/// </summary>
		public async Task<DeleteSupplierListResult> DeleteAsync(List<Guid> toDelete, Guid identityWorkID, Guid InstanceID)
		{
			using (var manager = SupplierManager.Instance)
			{
				var deleteParameter = new DeleteSupplierListParams()
				{
					SupplierListIDS = toDelete,
					IdentityWorkID = identityWorkID,
					InstanceID = InstanceID
				};
				return await manager.DeleteAsync(deleteParameter);
			}
		}

		/// <summary>
		/// Builds the same CreateSupplierParams as Create but calls CreateFromImportAsync, which
		/// gives a CreateSupplierFromImportListResult; it does exactly what CreateFromImportAsync
		/// below does.
		/// </summary>
		public async Task<CreateSupplierFromImportListResult> CreateFromImport(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId)
		{
			using (var manager = SupplierManager.Instance)
			{                
                CreateSupplierParams createParams = new CreateSupplierParams() {
					SupplierList = toCreate,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};				

				var result = await manager.CreateFromImportAsync(createParams);
				return result;			
			}			
		}

		/// <summary>
		/// Synchronous although it sits among the asynchronous methods: it blocks on .Result like
		/// the other sync methods and returns the import result type shared with CreateFromImport.
		/// </summary>
		public CreateSupplierFromImportListResult UpdateFromImport(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId) {
			using (var manager = SupplierManager.Instance) {
				UpdateSupplierListParams updateParams = new UpdateSupplierListParams() {
					SupplierList = toUpdate,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};
				var result = manager.UpdateFromImportAsync(updateParams).Result;
				return result;
			}
		}

		/// <summary>
		/// Forwards the import params as given, with no repacking of arguments.
		/// </summary>
		public async Task<ImportSupplierResult> ImportAsync(ImportSupplierParams importSupplierParam)
		{
			using(var manager = SupplierManager.Instance)
			{
				return await manager.ImportAsync(importSupplierParam);
			}
		}

		public async Task<CreateSupplierFromImportListResult> CreateFromImportAsync(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId)
		{
			using (var manager = SupplierManager.Instance)
			{
				var createParams = new CreateSupplierParams()
				{
					SupplierList = toCreate,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};
				return await manager.CreateFromImportAsync(createParams);
			}
		}

		/// <summary>
		/// Asynchronous counterpart of UpdateFromImport, building the same UpdateSupplierListParams
		/// and awaiting instead of blocking.
		/// </summary>
		public async Task<CreateSupplierFromImportListResult> UpdateFromImportAsync(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId)
		{
			using (var manager = SupplierManager.Instance)
			{
				var updateParams = new UpdateSupplierListParams()
				{
					SupplierList = toUpdate,
					IdentityWorkID = identityWorkID,
					InstanceID = instanceId
				};
				return await manager.UpdateFromImportAsync(updateParams);
			}
		}
		#endregion
	}
}
