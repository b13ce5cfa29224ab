/*
 * Declares the contract for CustomerEntity operations, nearly all synchronous and scoped by an
 * instanceID and identityWorkID pair, which most methods take in that order. Create, Update,
 * Delete and GetByIds come as single-item and list overloads. Create and update variants share
 * CreateUpdateCustomerEntityResult, and reads share GetCustomerEntityResult. Variants named for
 * bank accounts, invoice documents, imports and third-party relationships keep the same parameter
 * shape, so the method a caller picks, not the arguments, decides the behavior. Only
 * GetByRFCAsync, GetAllWithBankAccount and the two import-async methods return Tasks.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonApp.Core;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace QuabeTix.CommonApp.Client
{
    public interface ICustomerEntityClient
    {
        CreateUpdateCustomerEntityResult Create(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID);
        CreateUpdateCustomerEntityResult Create(CustomerEntity toCreate, Guid instanceID, Guid identityWorkID);
        CreateUpdateCustomerEntityResult Update(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID);
        CreateUpdateCustomerEntityResult Update(CustomerEntity toUpdate, Guid instanceID, Guid identityWorkID);
        DeleteCustomerEntityResult Delete(Guid toDelete, Guid instanceID, Guid identityWorkID);
        DeleteCustomerEntityResult Delete(List<Guid> toDelete, Guid instanceID, Guid identityWorkID);
        GetCustomerEntityResult GetAll(Guid instanceID, Guid identityWorkID);
        GetCustomerEntityResult GetByIds(List<Guid> toFind, Guid instanceID, Guid identityWorkID);
        GetCustomerEntityResult GetByIdsWithBankAccount(List<Guid> toFind, Guid instanceID, Guid identityWorkID);
        GetCustomerEntityResult GetByIds(Guid toFind, Guid instanceID, Guid identityWorkID);
        GetCustomerEntityResult GetByRFC(string rfc, Guid instanceID, Guid identityWorkID);
        /// <summary>
        /// Unlike the synchronous GetByRFC, which takes one rfc string with the two Guids, this
        /// async form takes a single params object.
        /// </summary>
        Task<GetCustomerEntityResult> GetByRFCAsync(GetByRFCsCustomerEntityParams getByRFCCustomerEntityParams);
        GetCustomerEntityResult GetByExpression(Guid instanceID, Guid identityWorkID, Expression<Func<CustomerEntity, bool>> expression);
        GetCustomerEntityDataResult GetCustomerEntityData(Guid instanceID, Guid identityWorkID);
        CreateUpdateCustomerEntityResult CreateWithThirdPartyBankAccount(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID);
        CreateUpdateCustomerEntityResult UpdateWithThirpartyBankAccount(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID);
        DeleteCustomerEntityResult DeleteWithThirdPartyBankAccount(List<Guid> toDelete, Guid instanceID, Guid identityWorkID);
        /// <summary>
        /// Returns a Task even though its name has no Async suffix. It puts IdentityWorkID before
        /// InstanceID, the reverse of the other members, and adds PagingParams and a searchText.
        /// </summary>
        Task<GetCustomerEntityResult> GetAllWithBankAccount(Guid IdentityWorkID, Guid InstanceID, PagingParams Paging, string searchText);
        GetCustomerNextFolioResult GetNextFolio(Guid instanceID, Guid identityWorkID);
        CreateUpdateCustomerEntityResult TryCreate(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID);
        /// <summary>
        /// relationType is a Guid passed first, followed by the customer and third-party Guids and
        /// then the usual instance and work pair. DeleteRelationShip takes the identical list.
        /// </summary>
        CreateRelationShipWithThirdPartyResult CreateRelationShip(Guid relationType, Guid customerID, Guid thirdPartyID, Guid instanceID, Guid identityWorkID);
        DeleteRelationShipWithThirdPartyResult DeleteRelationShip(Guid relationType, Guid customerID, Guid thirdPartyID, Guid instanceID, Guid identityWorkID);
        GetCustomerEntityResult GetByIdsWithInvoiceDocument(List<Guid> toFind, Guid instanceID, Guid identityWorkID);
        CreateIfNotExistsCustomerEntityResult CreateIfNotExists(CustomerEntity customer, Guid instanceId, Guid identityWorkID);
        CreateUpdateCustomerEntityResult CreateFromImport(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID);
        CreateUpdateCustomerEntityResult UpdateFromImport(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID);
        /// <summary>
        /// The async import methods return CreateCustomerFromImportListResult, while their
        /// synchronous counterparts above return CreateUpdateCustomerEntityResult.
        /// </summary>
        Task<CreateCustomerFromImportListResult> CreateFromImportAsync(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID);
        Task<CreateCustomerFromImportListResult> UpdateFromImportAsync(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID);
    }
}
