/*
 * Adds to the supplier client a lookup by IDs, the import calls, and Task-returning forms of its
 * calls. The methods here build a CallServiceParams against serviceUri plus an endpoint, with the
 * shared _authorizationHeader and a new Guid. They pass it to the static CallService, which posts
 * it and deserializes the reply, or returns null when the reply is empty. Most Async forms run a
 * synchronous call through Task.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    // Rest of SupplierClientProxy: GetByIds, the imports and the asynchronous forms of its calls.
    public partial class SupplierClientProxy
    {
        private const string CREATE_FROM_IMPORT_ENDPOINT = "CreateFromImport";
        private const string UPDATE_FROM_IMPORT_ENDPOINT = "UpdateFromImport";
        private const string IMPORT_ENDPOINT = "Import";

        public GetSupplierListResult GetByIds(List<Guid> ids, Guid company, Guid instanceId)
        {
            // Unlike the other calls, the IDs, company and instance go to CallServiceParams as
            // separate arguments instead of inside one parameter object.
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GET_BY_IDS_ENDPOINT), Guid.NewGuid(), ids, company, instanceId);
            return CallService<GetSupplierListResult>(callParams);
        }

        /// <summary>
        /// Returns an already started task. The parameters and Uri are built before Task.Run, so a
        /// bad serviceUri throws UriFormatException at this call rather than inside the task.
        /// </summary>
        public Task<CreateSupplierFromImportListResult> CreateFromImport(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId)
        {
            CreateSupplierParams supplierParams = new CreateSupplierParams()
            {
                SupplierList = toCreate,
                IdentityWorkID = identityWorkID,
                InstanceID = instanceId
            };
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATE_FROM_IMPORT_ENDPOINT), Guid.NewGuid(), supplierParams);
            return Task.Run(() => CallService<CreateSupplierFromImportListResult>(callParams));
        }

        /// <summary>
        /// Runs synchronously, yet returns the same import-list result type as CreateFromImport.
        /// </summary>
        public CreateSupplierFromImportListResult UpdateFromImport(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId)
        {
            UpdateSupplierListParams updateParams = new UpdateSupplierListParams()
            {
                SupplierList = toUpdate,
                IdentityWorkID = identityWorkID,
                InstanceID = instanceId
            };
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATE_FROM_IMPORT_ENDPOINT), Guid.NewGuid(), updateParams);
            return CallService<CreateSupplierFromImportListResult>(callParams);
        }

        /// <summary>
        /// As in CreateFromImport, the request is built before the task starts, and only the post
        /// and deserialization run on the thread pool.
        /// </summary>
        public Task<ImportSupplierResult> ImportAsync(ImportSupplierParams importSupplierParam)
        {
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + IMPORT_ENDPOINT), Guid.NewGuid(), importSupplierParam);
            return Task.Run(() => CallService<ImportSupplierResult>(callParams));
        }

        public Task<CreateSupplierListResult> CreateAsync(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId) => Task.Run(() => Create(toCreate, identityWorkID, instanceId));

        /// <summary>
        /// Returns the task from CreateFromImport directly, since that method already runs the post
        /// through Task.Run.
        /// </summary>
        public Task<CreateSupplierFromImportListResult> CreateFromImportAsync(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId) => CreateFromImport(toCreate, identityWorkID, instanceId);

        public Task<CreateSupplierFromImportListResult> UpdateFromImportAsync(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId) => Task.Run(() => UpdateFromImport(toUpdate, identityWorkID, instanceId));

        public Task<CreateSupplierListResult> TryCreateAsync(CreateSupplierParams supplierToCreate) => Task.Run(() => TryCreate(supplierToCreate));

        public Task<CreateIfNotExistsSupplierResult> CreateIfNotExistsAsync(Supplier supplier, Guid instanceId, Guid identityWorkId) => Task.Run(() => CreateIfNotExists(supplier, instanceId, identityWorkId));

        public Task<UpdateSupplierListResult> UpdateAsync(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId) => Task.Run(() => Update(toUpdate, identityWorkID, instanceId));

        /// <summary>
        /// Here instanceId comes before identityWorkID, unlike CreateAsync and UpdateAsync, which
        /// take identityWorkID first.
        /// </summary>
        public Task<GetSupplierListResult> GetAsync(Expression<Func<Supplier, bool>> expression, Guid instanceId, Guid identityWorkID) => Task.Run(() => Get(expression, instanceId, identityWorkID));

        public Task<GetSupplierListResult> GetByIdsAsync(List<Guid> ids, Guid company, Guid instanceId) => Task.Run(() => GetByIds(ids, company, instanceId));

        public Task<GetSupplierListResult> GetAllAsync(GetAllSupplierParams getAllSupplierParams) => Task.Run(() => GetAll(getAllSupplierParams));

        public Task<DeleteSupplierListResult> DeleteAsync(List<Guid> toDelete, Guid identityWorkID, Guid InstanceID) => Task.Run(() => Delete(toDelete, identityWorkID, InstanceID));

        /// <summary>
        /// Static because it needs no instance state: the caller supplies the finished
        /// CallServiceParams, including the authorization header.
        /// </summary>
        private static T CallService<T>(CallServiceParams callParams) where T : class
        {
            var strResult = ServiceHelper.CallRestService(callParams);
            if (!string.IsNullOrEmpty(strResult))
            {
                return JsonSerializer.DeserializeObject<T>(strResult);
            }
            return null;
        }
    }
}
