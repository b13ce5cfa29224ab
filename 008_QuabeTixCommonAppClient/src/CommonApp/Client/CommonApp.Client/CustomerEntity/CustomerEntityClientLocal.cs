/*
 * Exposes customer-entity operations by calling CustomerEntityManager.Instance in the same
 * process. Every method follows one pattern: it fetches the manager singleton, packs its arguments
 * together with the instance and identity-work GUIDs into a params object, calls the manager
 * method with the same name and returns that result unchanged. The class keeps no state between
 * calls other than the authorization header set in the constructor, so its methods can be called
 * in any order. Single-value overloads wrap their argument in a one-element list, so the manager
 * receives the same list-based params that the batch overloads send.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanvoDor.CommonApp.Core;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.IO;
using QuabeTix.CommonApp.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Implements ICustomerEntityClient. Results, validation and failures all come from the
    /// manager, because nothing here inspects the returned objects or catches exceptions.
    /// </summary>
    public class CustomerEntityClientLocal : ICustomerEntityClient
    {
        /// <summary>
        /// The string.Empty initializer is always overwritten by the constructor, so passing null
        /// to the constructor leaves this field null.
        /// </summary>
        private string _authorizationHeader = string.Empty;

        public CustomerEntityClientLocal(string authorizationHeader)
        {
            // The header is stored exactly as given, with no null or empty check.
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// Create list of customerEntities with respone of single result
        /// </summary>
        public CreateUpdateCustomerEntityResult Create(List<QuabeTix.CommonApp.Schema.CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            // The list is handed over as is, so an empty list or a null list reaches the manager
            // unchanged, and the manager decides the outcome.
            var manager = CustomerEntityManager.Instance;
            return manager.Create(new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }
        /// <summary>
        /// Create customerEntity with respone of single result
        /// </summary>
        public CreateUpdateCustomerEntityResult Create(QuabeTix.CommonApp.Schema.CustomerEntity toCreate, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Wraps the single entity in a new list. For example, passing entity A builds
            // CustomerEntities = [A], which is the shape the list overload sends.
            return manager.Create(new CreateUpdateCustomerEntityParams { CustomerEntities = new List<QuabeTix.CommonApp.Schema.CustomerEntity> { toCreate }, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        public DeleteCustomerEntityResult Delete(Guid toDelete, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Single-id delete builds a one-element ToDelete list and reuses the manager's batch
            // delete.
            return manager.Delete(new DeleteCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, ToDelete = new List<Guid> { toDelete } });
        }

        public DeleteCustomerEntityResult Delete(List<Guid> toDelete, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Ids are passed through without filtering, so duplicates or an empty list reach the
            // manager.
            return manager.Delete(new DeleteCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, ToDelete = toDelete });
        }

        public GetCustomerEntityResult GetAll(Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Paging and search text stay at their params defaults here. GetAllWithBankAccount is
            // the variant that sets them.
            return manager.GetAll(new GetAllCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        public GetCustomerEntityResult GetByIds(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // The caller's id list becomes Ids directly, with no de-duplication or empty check.
            return manager.GetByIds(new GetByIDCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Ids = toFind });
        }

        public GetCustomerEntityResult GetByIds(Guid toFind, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Wraps one id as Ids = [toFind] so that the same batch lookup serves both overloads.
            return manager.GetByIds(new GetByIDCustomerEntityParams()
            {
                IdentityWorkID = identityWorkID,
                InstanceID = instanceID,
                Ids = new List<Guid> { toFind }
            });
        }

        public GetCustomerEntityResult GetByRFC(string rfc, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // The RFC string goes into the Code property exactly as given, with no trimming or
            // case change.
            return manager.GetByRFC(new GetByRFCCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Code = rfc });
        }

        public CreateUpdateCustomerEntityResult Update(List<QuabeTix.CommonApp.Schema.CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Uses the same params type as Create, so only the manager method chosen decides
            // between insert and update.
            return manager.Update(new CreateUpdateCustomerEntityParams { CustomerEntities = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }
        public CreateUpdateCustomerEntityResult Update(QuabeTix.CommonApp.Schema.CustomerEntity toUpdate, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Wraps the single entity in a one-element list, the same way the single Create
            // overload does.
            return manager.Update(new CreateUpdateCustomerEntityParams { CustomerEntities = new List<QuabeTix.CommonApp.Schema.CustomerEntity> { toUpdate }, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }
        /// <summary>
        /// The expression comes after the two GUIDs here, unlike most methods, where the entity
        /// data comes first.
        /// </summary>
        public GetCustomerEntityResult GetByExpression(Guid instanceID, Guid identityWorkID, Expression<Func<QuabeTix.CommonApp.Schema.CustomerEntity, bool>> expression)
        {
            var manager = CustomerEntityManager.Instance;
            // The predicate is forwarded as an expression tree without being compiled here.
            // Callers must therefore supply a lambda that converts to
            // Expression<Func<CustomerEntity, bool>>, not a prebuilt delegate.
            return manager.GetByExpression(new GetByExpressionCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Expression = expression });
        }

        public GetCustomerEntityDataResult GetCustomerEntityData(Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Only the two GUIDs are sent, because this params object carries no filter.
            return manager.GetCustomerEntityData(new GetCustomerEntityDataParams { IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        public CreateUpdateCustomerEntityResult CreateWithThirdPartyBankAccount(List<QuabeTix.CommonApp.Schema.CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Uses the same params shape as Create, and only the manager method differs.
            return manager.CreateWithThirdPartyBankAccount(new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        public CreateUpdateCustomerEntityResult UpdateWithThirpartyBankAccount(List<QuabeTix.CommonApp.Schema.CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Same params shape as Update. The manager method name is spelled as shown, so any
            // rename must change both sides.
            return manager.UpdateWithThirpartyBankAccount(new CreateUpdateCustomerEntityParams { CustomerEntities = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        public DeleteCustomerEntityResult DeleteWithThirdPartyBankAccount(List<Guid> toDelete, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Same DeleteCustomerEntityParams as the plain list delete, routed to the bank-account
            // delete on the manager.
            return manager.DeleteWithThirdPartyBankAccount(new DeleteCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, ToDelete = toDelete });
        }
        /// <summary>
        /// Takes the identity-work ID before the instance ID, the reverse of the other methods.
        /// Positional callers must follow this order or the two GUIDs will be swapped.
        /// </summary>
        public async Task<GetCustomerEntityResult> GetAllWithBankAccount(Guid IdentityWorkID, Guid InstanceID, PagingParams Paging, string searchText)
        {
            // Unlike the other methods, this one holds the manager in a using block. Dispose
            // therefore runs on it once the awaited call completes or throws.
            using (CustomerEntityManager manager = CustomerEntityManager.Instance)
            {
                // Paging and searchText are passed through as given, including null values.
                var getParams = new GetAllCustomerEntityParams { IdentityWorkID = IdentityWorkID, InstanceID = InstanceID, Paging = Paging,searchText = searchText };
                return await manager.GetAllWithBankAccountAsync(getParams);
            }
        }

        public GetCustomerNextFolioResult GetNextFolio(Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Only the scope GUIDs are sent, and the folio value itself is computed by the
            // manager.
            return manager.GetNextFolio(new GetCustomerNextFolioParams { InstanceID = instanceID, IdentityWorkID = identityWorkID });
        }

        public CreateUpdateCustomerEntityResult TryCreate(List<QuabeTix.CommonApp.Schema.CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Takes the same params as Create but calls the manager's TryCreate, and returns its
            // result as is.
            return manager.TryCreate(new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        public GetCustomerEntityResult GetByIdsWithBankAccount(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Uses the same GetByIDCustomerEntityParams as GetByIds, so the id list rules are
            // identical.
            return manager.GetByIdsWithBankAccount(new GetByIDCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Ids = toFind });
        }

        /// <summary>
        /// Generic function to create a relationship between two third parties
        /// </summary>
        /// <param name="relationType">Relation type to create</param>
        /// <param name="customerID">CustomerId</param>
        /// <param name="thirdPartyID">thirdPartyId</param>
        /// <returns>Returns request result status and new relationship data</returns>
        public CreateRelationShipWithThirdPartyResult CreateRelationShip(Guid relationType, Guid customerID, Guid thirdPartyID, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // All five GUIDs are copied into one params object. The customer and third-party IDs
            // are not compared or checked here, so equal IDs or Guid.Empty reach the manager.
            return manager.CreateRelationShip(new CreateRelationShipWithThirdPartyParams { RelationType = relationType, CustomerID = customerID, ThirdPartyID = thirdPartyID, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        /// <summary>
        /// Generic delete relationship between two third parties
        /// </summary>
        /// <param name="relationType">Relation type to delete</param>
        /// <param name="customerID">CustomerId</param>
        /// <param name="thirdPartyID">thirdPartyId</param>
        public DeleteRelationShipWithThirdPartyResult DeleteRelationShip(Guid relationType, Guid customerID, Guid thirdPartyID, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Mirrors CreateRelationShip field for field, so a delete must pass the same relation
            // type and ID pair that the create used.
            return manager.DeleteRelationShip(new DeleteRelationShipWithThirdPartyParams { RelationType = relationType, CustomerID = customerID, ThirdPartyID = thirdPartyID, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        public GetCustomerEntityResult GetByIdsWithInvoiceDocument(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Uses the same id params as GetByIds and differs only in the manager method called.
            return manager.GetByIdsWithInvoiceDocument(new GetByIDCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Ids = toFind });
        }

        public CreateIfNotExistsCustomerEntityResult CreateIfNotExists(QuabeTix.CommonApp.Schema.CustomerEntity customer, Guid instanceId, Guid identityWorkID)
        {
            // Takes one customer rather than a list, and the params property is Customer, not
            // CustomerEntities.
            CreateIfNotExistsCustomerEntityParams createIfNotExistsCustomerEntityParams = new CreateIfNotExistsCustomerEntityParams
            {
                Customer = customer,
                InstanceID = instanceId,
                IdentityWorkID = identityWorkID
            };
            // Calls the manager through Instance directly, without a local variable, which has the
            // same effect as the other methods.
            return CustomerEntityManager.Instance.CreateIfNotExists(createIfNotExistsCustomerEntityParams);
        }

        public CreateUpdateCustomerEntityResult CreateFromImport(List<QuabeTix.CommonApp.Schema.CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            CreateUpdateCustomerEntityParams createUpdateCustomerEntityParams = new CreateUpdateCustomerEntityParams
            {
                CustomerEntities = toCreate,
                InstanceID = instanceID,
                IdentityWorkID = identityWorkID
            };
            // Same params shape as Create, routed to the manager's import path.
            return CustomerEntityManager.Instance.CreateFromImport(createUpdateCustomerEntityParams);
        }

        public CreateUpdateCustomerEntityResult UpdateFromImport(List<QuabeTix.CommonApp.Schema.CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
        {
            var manager = CustomerEntityManager.Instance;
            // Synchronous counterpart of UpdateFromImportAsync, returning
            // CreateUpdateCustomerEntityResult instead of the list result type.
            return manager.UpdateFromImport(new CreateUpdateCustomerEntityParams { CustomerEntities = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID });
        }

        public async Task<CreateCustomerFromImportListResult> CreateFromImportAsync(List<QuabeTix.CommonApp.Schema.CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            CustomerEntityManager manager = CustomerEntityManager.Instance;
            var createUpdateParams = new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID };
            // Returns CreateCustomerFromImportListResult, not the CreateUpdateCustomerEntityResult
            // of the synchronous import methods, and any exception from the task propagates to the
            // caller.
            return await manager.CreateFromImportAsync(createUpdateParams);
        }

        public async Task<CreateCustomerFromImportListResult> UpdateFromImportAsync(List<QuabeTix.CommonApp.Schema.CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
        {
            CustomerEntityManager manager = CustomerEntityManager.Instance;
            var createUpdateParams = new CreateUpdateCustomerEntityParams { CustomerEntities = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID };
            // Same params as UpdateFromImport. Only the async manager method and the result type
            // differ.
            return await manager.UpdateFromImportAsync(createUpdateParams);
        }

        public async Task<GetCustomerEntityResult> GetByRFCAsync(GetByRFCsCustomerEntityParams getByRFCCustomerEntityParams)
        {
            // The caller builds the params itself. Its type is GetByRFCsCustomerEntityParams,
            // which is distinct from the GetByRFCCustomerEntityParams that GetByRFC builds from a
            // single string.
            return await CustomerEntityManager.Instance.GetByRFCAsync(getByRFCCustomerEntityParams);
        }
    }
}
