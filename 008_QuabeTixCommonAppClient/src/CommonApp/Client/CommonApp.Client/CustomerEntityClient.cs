/*
 * Gives callers one customer-entity client whose work is done by an inner ICustomerEntityClient
 * chosen at construction, and adds helpers that build sample CustomerEntity objects. The
 * constructor asks ClientAdapterFactory for that inner client using this object's type, the
 * authorization header and an adapter kind that defaults to Local. Every interface method then
 * forwards its arguments unchanged and returns the inner result, with the asynchronous ones
 * awaiting the inner task. The object builders and GetRandomRFC never touch the inner client, so
 * they behave the same whichever adapter was chosen.
 */
using LanvoDor.CommonApp.Core;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;
using System.Linq.Expressions;
using System.Linq;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using static QuabeTix.CommonApp.Client.ClientConfiguration;
using System.Threading.Tasks;

namespace QuabeTix.CommonApp.Client
{
    public class CustomerEntityClient : ICustomerEntityClient
    {
        /// <summary>
        /// Set only in the constructor; a null from the factory would make every forwarding call
        /// throw NullReferenceException.
        /// </summary>
        private ICustomerEntityClient client = null;

        public CustomerEntityClient(string authorizationHeader, ClientAdapter clientadapter = ClientAdapter.Local)
        {
            // GetType() gives the runtime type, so a subclass passes its own type to the factory
            // rather than CustomerEntityClient.
            client = ClientAdapterFactory.GetInstance<ICustomerEntityClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        public CreateUpdateCustomerEntityResult Create(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            // This class does no conversion between single and list forms; each overload of
            // Create, Delete, GetByIds and Update calls the matching inner overload.
            return client.Create(toCreate, instanceID, identityWorkID);
        }

        public CreateUpdateCustomerEntityResult Create(CustomerEntity toCreate, Guid instanceID, Guid identityWorkID)
        {
            return client.Create(toCreate, instanceID, identityWorkID);
        }

        public DeleteCustomerEntityResult Delete(Guid toDelete, Guid instanceID, Guid identityWorkID)
        {
            return client.Delete(toDelete, instanceID, identityWorkID);
        }

        public DeleteCustomerEntityResult Delete(List<Guid> toDelete, Guid instanceID, Guid identityWorkID)
        {
            return client.Delete(toDelete, instanceID, identityWorkID);
        }

        public GetCustomerEntityResult GetAll(Guid instanceID, Guid identityWorkID)
        {
            return client.GetAll(instanceID, identityWorkID);
        }

        public GetCustomerEntityResult GetByIds(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
        {
            return client.GetByIds(toFind, instanceID, identityWorkID);
        }

        public GetCustomerEntityResult GetByIds(Guid toFind, Guid instanceID, Guid identityWorkID)
        {
            return client.GetByIds(toFind, instanceID, identityWorkID);
        }

        public CreateUpdateCustomerEntityResult Update(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
        {
            return client.Update(toUpdate, instanceID, identityWorkID);
        }

        public CreateUpdateCustomerEntityResult Update(CustomerEntity toUpdate, Guid instanceID, Guid identityWorkID)
        {
            return client.Update(toUpdate, instanceID, identityWorkID);
        }

        public CustomerEntity GenerateCustomerObject()
        {
            // Every Guid field, including InstanceID and company, is new, so the entity belongs to
            // no existing instance or company; the Guid suffix keeps Name distinct across calls,
            // while Code is the same fixed value each time.
            var result = new CustomerEntity()
            {
                company = Guid.NewGuid(),
                ID = Guid.NewGuid(),
                InstanceID = Guid.NewGuid(),
                Name = "ABCD 12345" + Guid.NewGuid().ToString(),
                Code = "XAXX010101000",
                user = Guid.NewGuid(),
                StatusID = 1,
            };
            return result;
        }

        public CustomerEntity GenerateCustomerObject(Guid instanceID, Guid companyID)
        {
            // Unlike the parameterless overload, this one ties the entity to the given instance
            // and company, takes Code from GetRandomRFC so codes vary between calls, and fills the
            // payment, currency and description fields.
            var result = new CustomerEntity()
            {
                company = companyID,
                ID = Guid.NewGuid(),
                InstanceID = instanceID,
                Name = "ABCD 12345 " + Guid.NewGuid().ToString(),
                Code = GetRandomRFC(),
                user = Guid.NewGuid(),
                StatusID = 1,
                Description = "customer from unit test",
                CurrencyCode = "MXN",
                BreakdownIEPS = false,
                InvoicePurposeCode = "P01",
                PaymentForm = "01",
                Number = "0",
                PaymentMethod = "01"
            };
            return result;
        }

        public string GetRandomRFC()
        {
            var rnd = new Random();
            // Template of thirteen characters: four letter slots '1' to '4', a six-character date
            // slot "XXXXXX" and a three-digit slot "NNN".
            string alphaNumeric = "1234XXXXXXNNN";
            // Next(0, 26) yields 0 to 25, so each slot becomes a lowercase letter 'a' to 'z';
            // because they are lowercase, the letters can never match the uppercase "XXXXXX" or
            // "NNN" patterns replaced below.
            alphaNumeric = alphaNumeric.Replace('1', ((char)('a' + rnd.Next(0, 26))));
            alphaNumeric = alphaNumeric.Replace('2', ((char)('a' + rnd.Next(0, 26))));
            alphaNumeric = alphaNumeric.Replace('3', ((char)('a' + rnd.Next(0, 26))));
            alphaNumeric = alphaNumeric.Replace('4', ((char)('a' + rnd.Next(0, 26))));
            // The date goes in only after the letter slots are filled, because Replace('1', ...)
            // and Replace('2', ...) change every matching character and would otherwise rewrite
            // digits inside the date. An offset of 0 to 9999 days from today, formatted yyMMdd,
            // always gives six digits.
            alphaNumeric = alphaNumeric.Replace("XXXXXX", DateTime.Today.AddDays(rnd.Next(10000)).ToString("yyMMdd"));
            // Next(100, 999) excludes its upper bound, giving 100 to 998, always three digits; for
            // example the letters "qmbt", a six-digit date and 407 make a thirteen-character code.
            alphaNumeric = alphaNumeric.Replace("NNN", rnd.Next(100, 999).ToString());

            return alphaNumeric;
        }

        public GetCustomerEntityResult GetByRFC(string rfc, Guid instanceID, Guid identityWorkID)
        {
            return client.GetByRFC(rfc,instanceID,identityWorkID);
        }

        public GetCustomerEntityResult GetByExpression(Guid instanceID, Guid identityWorkID, Expression<Func<CustomerEntity, bool>> expression)
        {
            return client.GetByExpression(instanceID, identityWorkID, expression);
        }

        public CustomerEntity GenerateCompleteCustomerObject(Guid instanceID, Guid companyID)
        {
            // Sets every optional field, with AddressID and ContactID as Guid.Empty and
            // MemberSince as the current local time, so two calls differ in Guids, Name and
            // MemberSince but share the fixed Code and Nip.
            var result = new CustomerEntity()
            {
                company = companyID,
                ID = Guid.NewGuid(),
                InstanceID = instanceID,
                Name = "ABCD 12345 " + Guid.NewGuid().ToString(),
                Code = "XAXX010101000",
                user = Guid.NewGuid(),
                StatusID = 1,
                AddressID = Guid.Empty,
                BreakdownIEPS = false,
                ContactID = Guid.Empty,
                CurrencyCode = "MXN",
                Description = "customer complete",
                InvoicePurposeCode = "P01",
                MemberSince = DateTime.Now,
                Nip = "0129212HGF012",
                PaymentForm = "99",
                PaymentMethod = "PPD",
                TaxPayerNumber = "212912",
                Number = "0001",
            };
            return result;
        }

        public GetCustomerEntityDataResult GetCustomerEntityData(Guid instanceID, Guid identityWorkID)
        {
            return client.GetCustomerEntityData(instanceID, identityWorkID);
        }

        public CreateUpdateCustomerEntityResult CreateWithThirdPartyBankAccount(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            return client.CreateWithThirdPartyBankAccount(toCreate, instanceID, identityWorkID);
        }

        public CreateUpdateCustomerEntityResult UpdateWithThirpartyBankAccount(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
        {
            return client.UpdateWithThirpartyBankAccount(toUpdate, instanceID, identityWorkID);
        }

        public DeleteCustomerEntityResult DeleteWithThirdPartyBankAccount(List<Guid> toDelete, Guid instanceID, Guid identityWorkID)
        {
            return client.DeleteWithThirdPartyBankAccount(toDelete, instanceID, identityWorkID);
        }

        public async Task<GetCustomerEntityResult> GetAllWithBankAccount(Guid IdentityWorkID, Guid InstanceID, PagingParams Paging, string searchText)
        {
            // No paging or search defaults are applied here; Paging and searchText reach the inner
            // client as given, null included.
            return await client.GetAllWithBankAccount(IdentityWorkID, InstanceID, Paging, searchText);
        }

        public GetCustomerNextFolioResult GetNextFolio(Guid instanceID, Guid identityWorkID)
        {
            // Takes instance ID first and identity-work ID second, the reverse of the customer
            // clients' GetNextFolio, and a swapped pair of Guids still compiles.
            return client.GetNextFolio(instanceID, identityWorkID);
        }

        public CreateUpdateCustomerEntityResult TryCreate(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            return client.TryCreate(toCreate, instanceID, identityWorkID);
        }

        public GetCustomerEntityResult GetByIdsWithBankAccount(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
        {
            return client.GetByIdsWithBankAccount(toFind, instanceID, identityWorkID);
        }

        public CreateRelationShipWithThirdPartyResult CreateRelationShip(Guid relationType, Guid customerID, Guid thirdPartyID, Guid instanceID, Guid identityWorkID)
        {
            return client.CreateRelationShip(relationType, customerID, thirdPartyID, instanceID, identityWorkID);
        }

        public DeleteRelationShipWithThirdPartyResult DeleteRelationShip(Guid relationType, Guid customerID, Guid thirdPartyID, Guid instanceID, Guid identityWorkID)
        {
            return client.DeleteRelationShip(relationType, customerID, thirdPartyID, instanceID, identityWorkID);
        }

        public GetCustomerEntityResult GetByIdsWithInvoiceDocument(List<Guid> toFind, Guid instanceID, Guid identityWorkID)
        {
            return client.GetByIdsWithInvoiceDocument(toFind, instanceID, identityWorkID);
        }

        public CreateIfNotExistsCustomerEntityResult CreateIfNotExists(CustomerEntity customer, Guid instanceId, Guid identityWorkId)
        {
            return client.CreateIfNotExists(customer, instanceId, identityWorkId);
        }

        public CreateUpdateCustomerEntityResult CreateFromImport(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            return client.CreateFromImport(toCreate, instanceID, identityWorkID);
        }

        /// <summary>
        /// Actualiza un conjunto de entidades de clientes desde un importador
        /// </summary>
        /// <param name="toUpdate">Lista de clientes a actualizar</param>
        /// <param name="instanceID">Id de la instancia</param>
        /// <param name="identityWorkID">Id de identidad</param>
        /// <returns>Resultado del metodo exitoso</returns>
        public CreateUpdateCustomerEntityResult UpdateFromImport(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
        {
            return client.UpdateFromImport(toUpdate, instanceID, identityWorkID);
        }

        public async Task<CreateCustomerFromImportListResult> CreateFromImportAsync(List<CustomerEntity> toCreate, Guid instanceID, Guid identityWorkID)
        {
            // The async import methods return CreateCustomerFromImportListResult, a different type
            // from the CreateUpdateCustomerEntityResult returned by the synchronous import
            // methods.
            return await client.CreateFromImportAsync(toCreate, instanceID, identityWorkID);
        }

        public async Task<CreateCustomerFromImportListResult> UpdateFromImportAsync(List<CustomerEntity> toUpdate, Guid instanceID, Guid identityWorkID)
        {
           return await client.UpdateFromImportAsync(toUpdate, instanceID, identityWorkID);
        }

        public async Task<GetCustomerEntityResult> GetByRFCAsync(GetByRFCsCustomerEntityParams getByRFCCustomerEntityParams)
        {
           // Unlike the synchronous GetByRFC, which takes one string and two IDs, this version
           // takes a single parameter object.
           return  await client.GetByRFCAsync(getByRFCCustomerEntityParams);
        }
    }
}
