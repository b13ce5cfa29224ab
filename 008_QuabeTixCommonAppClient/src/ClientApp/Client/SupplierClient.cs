/*
 * Facade for supplier operations. At construction it asks ClientAdapterFactory for an
 * ISupplierClient, defaulting to the Proxy adapter, and forwards every sync, async and import call
 * to it unchanged. It also builds random Supplier objects for tests. Some async methods await the
 * adapter while others return its task directly. With await, an exception the adapter throws
 * before returning its task is caught into the returned task. With direct return, the same
 * exception reaches the caller at the call itself.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using CommonApp = QuabeTix.CommonApp;

namespace QuabeTix.CommonApp.Client
{
    public class SupplierClient : ISupplierClient
    {
        private ISupplierClient clientAdapter = null;

        public SupplierClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ISupplierClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        #region TESTS
        public CommonApp.Schema.Supplier GenerateSupplierListObject()
        {
            // Uses the configured ClientConfiguration.IDENTITYWORKID as the supplier's company.
            return GenerateSupplierListObject(ClientConfiguration.IDENTITYWORKID);
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so Code falls in 5000–14999, each RFC digit in
        /// 1–8, ThirdPartyTypeID in "1"–"3" and TransactionTypeID in "1" or "2".
        /// </summary>
        public CommonApp.Schema.Supplier GenerateSupplierListObject(Guid companyId)
        {
            Random random = new Random();
            Guid id = Guid.NewGuid();

            return new CommonApp.Schema.Supplier
            {
                ID = id,
                Code = random.Next(5000, 15000),
                RFC = "GOCC" + random.Next(1, 9) + random.Next(1, 9) + "0525H" + random.Next(1, 9) + random.Next(1, 9),
                Name = "Lista de proveedores de prueba_" + id,
                ThirdPartyTypeID = random.Next(1, 4).ToString(),
                TransactionTypeID = random.Next(1, 3).ToString(),
                IdFiscalNumber = "123456",
                ForeignName = "Foreign",
                ResidentCountryCode = "Mexico",
                Nationality = "Mexicana",
                BranchOffice = "GDL",
                CLABE = "123365989987569",
                Reference = "Imaginary supplier",
                company = companyId,
                StatusID = 1,
                CreationDate = DateTime.Now.Date,
                Active = true,
                DeleteDate = null,
                Timestamp = DateTime.Now.Date,
                InstanceID = Guid.NewGuid(),
                user = Guid.NewGuid()
            };
        }
        #endregion



        /// <summary>
        /// Takes instanceId before identityWorkID, while Create and Update take identityWorkID
        /// first; all are Guids, so a swap still compiles.
        /// </summary>
        public CommonApp.Schema.GetSupplierListResult Get(System.Linq.Expressions.Expression<Func<CommonApp.Schema.Supplier, bool>> expression, Guid instanceId, Guid identityWorkID)
        {
            return clientAdapter.Get(expression, instanceId, identityWorkID);
        }

        public CommonApp.Schema.GetSupplierListResult GetAll(CommonApp.Schema.GetAllSupplierParams getAllSupplierParams)
        {
            return clientAdapter.GetAll(getAllSupplierParams);
        }

        public CommonApp.Schema.GetSupplierListResult GetByIds(List<Guid> ids, Guid company, Guid instanceId)
        {
            return clientAdapter.GetByIds(ids, company, instanceId);
        }


        public CommonApp.Schema.CreateSupplierListResult Create(List<CommonApp.Schema.Supplier> toCreate, Guid identityWorkID, Guid instanceId)
        {
            return clientAdapter.Create(toCreate, identityWorkID, instanceId);
        }

        public CommonApp.Schema.CreateSupplierListResult TryCreate(CommonApp.Schema.CreateSupplierParams supplierToCreate)
        {
            return clientAdapter.TryCreate(supplierToCreate);
        }

        public CommonApp.Schema.CreateIfNotExistsSupplierResult CreateIfNotExists(CommonApp.Schema.Supplier supplier, Guid instanceId, Guid identityWorkId)
        {
            return clientAdapter.CreateIfNotExists(supplier, instanceId, identityWorkId);
        }

        public CommonApp.Schema.UpdateSupplierListResult Update(List<CommonApp.Schema.Supplier> toUpdate, Guid identityWorkID, Guid instanceId)
        {
            return clientAdapter.Update(toUpdate, identityWorkID, instanceId);
        }

        /// <summary>
        /// Whatever is passed as company goes to the adapter's second position, the same slot
        /// DeleteAsync fills from identityWorkID.
        /// </summary>
        public CommonApp.Schema.DeleteSupplierListResult Delete(List<Guid> toDelete, Guid company, Guid InstanceID)
        {
            return clientAdapter.Delete(toDelete, company, InstanceID);
        }

        /// <summary>
        /// Awaits the adapter, so a synchronous throw from the adapter surfaces through the
        /// returned task.
        /// </summary>
        public async Task<CommonApp.Schema.CreateSupplierListResult> CreateAsync(List<CommonApp.Schema.Supplier> toCreate, Guid identityWorkID, Guid instanceId)
        {
            return await clientAdapter.CreateAsync(toCreate, identityWorkID, instanceId);
        }

        /// <summary>
        /// Returns the adapter's task directly, so a synchronous throw from the adapter reaches the
        /// caller at this call.
        /// </summary>
        public Task<CommonApp.Schema.CreateSupplierListResult> TryCreateAsync(CommonApp.Schema.CreateSupplierParams supplierToCreate)
        {
            return clientAdapter.TryCreateAsync(supplierToCreate);
        }

        public Task<CommonApp.Schema.CreateIfNotExistsSupplierResult> CreateIfNotExistsAsync(CommonApp.Schema.Supplier supplier, Guid instanceId, Guid identityWorkId)
        {
            return clientAdapter.CreateIfNotExistsAsync(supplier, instanceId, identityWorkId);
        }

        public Task<CommonApp.Schema.UpdateSupplierListResult> UpdateAsync(List<CommonApp.Schema.Supplier> toUpdate, Guid identityWorkID, Guid instanceId)
        {
            return clientAdapter.UpdateAsync(toUpdate, identityWorkID, instanceId);
        }

        public Task<CommonApp.Schema.GetSupplierListResult> GetAsync(Expression<Func<CommonApp.Schema.Supplier, bool>> expression, Guid instanceId, Guid identityWorkID)
        {
            return clientAdapter.GetAsync(expression, instanceId, identityWorkID);
        }

        public Task<CommonApp.Schema.GetSupplierListResult> GetByIdsAsync(List<Guid> ids, Guid company, Guid instanceId)
        {
            return clientAdapter.GetByIdsAsync(ids, company, instanceId);
        }

        public Task<CommonApp.Schema.GetSupplierListResult> GetAllAsync(CommonApp.Schema.GetAllSupplierParams getAllSupplierParams)
        {
            return clientAdapter.GetAllAsync(getAllSupplierParams);
        }

        public Task<CommonApp.Schema.DeleteSupplierListResult> DeleteAsync(List<Guid> toDelete, Guid identityWorkID, Guid InstanceID)
        {
            return clientAdapter.DeleteAsync(toDelete, identityWorkID, InstanceID);
        }


        #region SupplierFromImport 

        /// <summary>
        /// Asynchronous despite having no Async suffix, while UpdateFromImport below is
        /// synchronous.
        /// </summary>
        public async Task<CommonApp.Schema.CreateSupplierFromImportListResult> CreateFromImport(List<CommonApp.Schema.Supplier> toCreate, Guid identityWorkID, Guid instanceId)
        {
            return await clientAdapter.CreateFromImport(toCreate, identityWorkID, instanceId);
        }

        public CommonApp.Schema.CreateSupplierFromImportListResult UpdateFromImport(List<CommonApp.Schema.Supplier> toUpdate, Guid identityWorkID, Guid instanceId)
        {
            return clientAdapter.UpdateFromImport(toUpdate, identityWorkID, instanceId);
        }

        /// <summary>
        /// Takes a single params object; the adapter handles its contents.
        /// </summary>
        public Task<CommonApp.Schema.ImportSupplierResult> ImportAsync(CommonApp.Schema.ImportSupplierParams importSupplierParam)
        {
            return clientAdapter.ImportAsync(importSupplierParam);
        }

        public async Task<CommonApp.Schema.CreateSupplierFromImportListResult> CreateFromImportAsync(List<CommonApp.Schema.Supplier> toCreate, Guid identityWorkID, Guid instanceId)
        {
            return await clientAdapter.CreateFromImportAsync(toCreate, identityWorkID, instanceId);
        }

        public async Task<CommonApp.Schema.CreateSupplierFromImportListResult> UpdateFromImportAsync(List<CommonApp.Schema.Supplier> toUpdate, Guid identityWorkID, Guid instanceId)
        {
            return await clientAdapter.UpdateFromImportAsync(toUpdate, identityWorkID, instanceId);
        }
        #endregion
    }
}
