/*
 * Turns every customer-entity operation into one REST post. Each public method packs its arguments
 * into a parameter object, usually carrying instanceID and identityWorkID, and hands it to the
 * private CallService with an endpoint name. CallService joins serviceUri and that name, posts
 * with the shared _authorizationHeader and a new Guid, and deserializes the JSON reply into the
 * requested result, or returns null for an empty reply. Single-item overloads wrap their item in a
 * one-element list and call the list form. The Task-returning methods run the same post on the
 * thread pool.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    // Rest of CustomerEntityClientProxy: each call posts the parameters that CustomerEntityClientLocal hands to its
    // manager to the setting CustomerService + the manager's operation.
    public partial class CustomerEntityClientProxy
    {
        /// <summary>
        /// Each name is appended verbatim to serviceUri, so its spelling and case must match the
        /// operation the service exposes.
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string DELETEENDPOINT = "Delete";
        private const string GETALLENDPOINT = "GetAll";
        private const string GETBYIDSENDPOINT = "GetByIds";
        private const string GETBYIDSWITHBANKACCOUNTENDPOINT = "GetByIdsWithBankAccount";
        private const string GETBYIDSWITHINVOICEDOCUMENTENDPOINT = "GetByIdsWithInvoiceDocument";
        private const string GETBYRFCENDPOINT = "GetByRFC";
        private const string GETBYRFCSENDPOINT = "GetByRFCs";
        private const string GETBYEXPRESSIONENDPOINT = "GetByExpression";
        private const string GETCUSTOMERENTITYDATAENDPOINT = "GetCustomerEntityData";
        private const string CREATEWITHTHIRDPARTYBANKACCOUNTENDPOINT = "CreateWithThirdPartyBankAccount";
        private const string UPDATEWITHTHIRPARTYBANKACCOUNTENDPOINT = "UpdateWithThirpartyBankAccount";
        private const string DELETEWITHTHIRDPARTYBANKACCOUNTENDPOINT = "DeleteWithThirdPartyBankAccount";
        private const string GETALLWITHBANKACCOUNTENDPOINT = "GetAllWithBankAccount";
        private const string GETNEXTFOLIOENDPOINT = "GetNextFolio";
        private const string TRYCREATEENDPOINT = "TryCreate";
        private const string CREATERELATIONSHIPENDPOINT = "CreateRelationShip";
        private const string DELETERELATIONSHIPENDPOINT = "DeleteRelationShip";
        private const string CREATEIFNOTEXISTSENDPOINT = "CreateIfNotExists";
        private const string CREATEFROMIMPORTENDPOINT = "CreateFromImport";
        private const string UPDATEFROMIMPORTENDPOINT = "UpdateFromImport";
        private const string CREATEFROMIMPORTLISTENDPOINT = "CreateFromImportList";
        private const string UPDATEFROMIMPORTLISTENDPOINT = "UpdateFromImportList";

        /// <summary>
        /// Create, Update, TryCreate, both third-party bank account writes and the imports all send
        /// the same CreateUpdateCustomerEntityParams shape; only the endpoint tells the service
        /// which operation to run.
        /// </summary>
        public CreateUpdateCustomerEntityResult Create(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
            => CallService<CreateUpdateCustomerEntityResult>(CREATEENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID });

        /// <summary>
        /// Wraps the entity in a list of one, so one entity and a list of one reach the service
        /// identically.
        /// </summary>
        public CreateUpdateCustomerEntityResult Create(CustomerEntity toCreate, Guid instanceID, Guid identityWorkID)
            => Create(new List<CustomerEntity> { toCreate }, instanceID, identityWorkID);

        public CreateUpdateCustomerEntityResult Update(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
            => CallService<CreateUpdateCustomerEntityResult>(UPDATEENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID });

        public CreateUpdateCustomerEntityResult Update(CustomerEntity toUpdate, Guid instanceID, Guid identityWorkID)
            => Update(new List<CustomerEntity> { toUpdate }, instanceID, identityWorkID);

        /// <summary>
        /// A single Guid becomes a one-item ToDelete list; deleting one ID sends ToDelete holding
        /// exactly that ID.
        /// </summary>
        public DeleteCustomerEntityResult Delete(Guid toDelete, Guid instanceID, Guid identityWorkID)
            => Delete(new List<Guid> { toDelete }, instanceID, identityWorkID);

        public DeleteCustomerEntityResult Delete(List<Guid> toDelete, Guid instanceID, Guid identityWorkID)
            => CallService<DeleteCustomerEntityResult>(DELETEENDPOINT, new DeleteCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, ToDelete = toDelete });

        /// <summary>
        /// No paging or search text is set here, unlike GetAllWithBankAccount, which sends the same
        /// GetAllCustomerEntityParams type with both.
        /// </summary>
        public GetCustomerEntityResult GetAll(Guid instanceID, Guid identityWorkID)
            => CallService<GetCustomerEntityResult>(GETALLENDPOINT, new GetAllCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID });

        public GetCustomerEntityResult GetByIds(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
            => CallService<GetCustomerEntityResult>(GETBYIDSENDPOINT, new GetByIDCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Ids = toFind });

        /// <summary>
        /// Sends the same GetByIDCustomerEntityParams as GetByIds; only the endpoint differs, as
        /// with GetByIdsWithInvoiceDocument.
        /// </summary>
        public GetCustomerEntityResult GetByIdsWithBankAccount(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
            => CallService<GetCustomerEntityResult>(GETBYIDSWITHBANKACCOUNTENDPOINT, new GetByIDCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Ids = toFind });

        public GetCustomerEntityResult GetByIds(Guid toFind, Guid instanceID, Guid identityWorkID)
            => GetByIds(new List<Guid> { toFind }, instanceID, identityWorkID);

        /// <summary>
        /// The RFC string travels in the Code property of GetByRFCCustomerEntityParams.
        /// </summary>
        public GetCustomerEntityResult GetByRFC(string rfc, Guid instanceID, Guid identityWorkID)
            => CallService<GetCustomerEntityResult>(GETBYRFCENDPOINT, new GetByRFCCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Code = rfc });

        /// <summary>
        /// Despite the singular name, this posts the caller's GetByRFCsCustomerEntityParams
        /// unchanged to the plural GetByRFCs endpoint, not to GetByRFC.
        /// </summary>
        public Task<GetCustomerEntityResult> GetByRFCAsync(GetByRFCsCustomerEntityParams getByRFCCustomerEntityParams)
            => Task.Run(() => CallService<GetCustomerEntityResult>(GETBYRFCSENDPOINT, getByRFCCustomerEntityParams));

        /// <summary>
        /// The predicate goes into the Expression property as an expression tree, not a compiled
        /// delegate, and is serialized with the rest of the parameters.
        /// </summary>
        public GetCustomerEntityResult GetByExpression(Guid instanceID, Guid identityWorkID, Expression<Func<CustomerEntity, bool>> expression)
            => CallService<GetCustomerEntityResult>(GETBYEXPRESSIONENDPOINT, new GetByExpressionCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Expression = expression });

        public GetCustomerEntityDataResult GetCustomerEntityData(Guid instanceID, Guid identityWorkID)
            => CallService<GetCustomerEntityDataResult>(GETCUSTOMERENTITYDATAENDPOINT, new GetCustomerEntityDataParams { IdentityWorkID = identityWorkID, InstanceID = instanceID });

        public CreateUpdateCustomerEntityResult CreateWithThirdPartyBankAccount(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
            => CallService<CreateUpdateCustomerEntityResult>(CREATEWITHTHIRDPARTYBANKACCOUNTENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID });

        public CreateUpdateCustomerEntityResult UpdateWithThirpartyBankAccount(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
            => CallService<CreateUpdateCustomerEntityResult>(UPDATEWITHTHIRPARTYBANKACCOUNTENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID });

        public DeleteCustomerEntityResult DeleteWithThirdPartyBankAccount(List<Guid> toDelete, Guid instanceID, Guid identityWorkID)
            => CallService<DeleteCustomerEntityResult>(DELETEWITHTHIRDPARTYBANKACCOUNTENDPOINT, new DeleteCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, ToDelete = toDelete });

        /// <summary>
        /// Returns a Task although its name has no Async suffix. It takes IdentityWorkID before
        /// InstanceID, the reverse of the other methods here. Paging and searchText are passed on
        /// as given.
        /// </summary>
        public Task<GetCustomerEntityResult> GetAllWithBankAccount(Guid IdentityWorkID, Guid InstanceID, PagingParams Paging, string searchText)
            => Task.Run(() => CallService<GetCustomerEntityResult>(GETALLWITHBANKACCOUNTENDPOINT, new GetAllCustomerEntityParams { IdentityWorkID = IdentityWorkID, InstanceID = InstanceID, Paging = Paging, searchText = searchText }));

        public GetCustomerNextFolioResult GetNextFolio(Guid instanceID, Guid identityWorkID)
            => CallService<GetCustomerNextFolioResult>(GETNEXTFOLIOENDPOINT, new GetCustomerNextFolioParams { InstanceID = instanceID, IdentityWorkID = identityWorkID });

        public CreateUpdateCustomerEntityResult TryCreate(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
            => CallService<CreateUpdateCustomerEntityResult>(TRYCREATEENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID });

        /// <summary>
        /// The relation type is a Guid here, and the same five values in the same roles go to
        /// DeleteRelationShip below.
        /// </summary>
        public CreateRelationShipWithThirdPartyResult CreateRelationShip(Guid relationType, Guid customerID, Guid thirdPartyID, Guid instanceID, Guid identityWorkID)
            => CallService<CreateRelationShipWithThirdPartyResult>(CREATERELATIONSHIPENDPOINT, new CreateRelationShipWithThirdPartyParams { RelationType = relationType, CustomerID = customerID, ThirdPartyID = thirdPartyID, IdentityWorkID = identityWorkID, InstanceID = instanceID });

        public DeleteRelationShipWithThirdPartyResult DeleteRelationShip(Guid relationType, Guid customerID, Guid thirdPartyID, Guid instanceID, Guid identityWorkID)
            => CallService<DeleteRelationShipWithThirdPartyResult>(DELETERELATIONSHIPENDPOINT, new DeleteRelationShipWithThirdPartyParams { RelationType = relationType, CustomerID = customerID, ThirdPartyID = thirdPartyID, IdentityWorkID = identityWorkID, InstanceID = instanceID });

        public GetCustomerEntityResult GetByIdsWithInvoiceDocument(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
            => CallService<GetCustomerEntityResult>(GETBYIDSWITHINVOICEDOCUMENTENDPOINT, new GetByIDCustomerEntityParams { IdentityWorkID = identityWorkID, InstanceID = instanceID, Ids = toFind });

        /// <summary>
        /// Sends one customer in the Customer property instead of a list, and its instanceId goes
        /// into InstanceID.
        /// </summary>
        public CreateIfNotExistsCustomerEntityResult CreateIfNotExists(CustomerEntity customer, Guid instanceId, Guid identityWorkID)
            => CallService<CreateIfNotExistsCustomerEntityResult>(CREATEIFNOTEXISTSENDPOINT, new CreateIfNotExistsCustomerEntityParams { Customer = customer, InstanceID = instanceId, IdentityWorkID = identityWorkID });

        /// <summary>
        /// Posts to CreateFromImport and reads a CreateUpdateCustomerEntityResult.
        /// CreateFromImportAsync below posts to CreateFromImportList and reads a
        /// CreateCustomerFromImportListResult, so the two are different operations, not sync and
        /// async forms of one.
        /// </summary>
        public CreateUpdateCustomerEntityResult CreateFromImport(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
            => CallService<CreateUpdateCustomerEntityResult>(CREATEFROMIMPORTENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, InstanceID = instanceID, IdentityWorkID = identityWorkID });

        public CreateUpdateCustomerEntityResult UpdateFromImport(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
            => CallService<CreateUpdateCustomerEntityResult>(UPDATEFROMIMPORTENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID });

        public Task<CreateCustomerFromImportListResult> CreateFromImportAsync(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
            => Task.Run(() => CallService<CreateCustomerFromImportListResult>(CREATEFROMIMPORTLISTENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID }));

        /// <summary>
        /// Same as above for updates: this posts to UpdateFromImportList rather than
        /// UpdateFromImport, with the import-list result type.
        /// </summary>
        public Task<CreateCustomerFromImportListResult> UpdateFromImportAsync(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
            => Task.Run(() => CallService<CreateCustomerFromImportListResult>(UPDATEFROMIMPORTLISTENDPOINT, new CreateUpdateCustomerEntityParams { CustomerEntities = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID }));

        /// <summary>
        /// Returns null when the reply is null or empty, so every public method here can return
        /// null and callers must check. A Task-returning method then completes with null.
        /// </summary>
        private T CallService<T>(string endpoint, object parameters) where T : class
        {
            // The endpoint name is joined to serviceUri by plain concatenation, so serviceUri must
            // end in a separator. A fresh Guid is made for every call.
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + endpoint), Guid.NewGuid(), parameters);
            string result = ServiceHelper.CallRestService(callParams);
            return string.IsNullOrEmpty(result) ? null : JsonSerializer.DeserializeObject<T>(result);
        }
    }
}
