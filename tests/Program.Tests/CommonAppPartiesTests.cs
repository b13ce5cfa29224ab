// Banks, suppliers and customers through the 008 facades (Local adapters, in-process 005 managers) on the storage stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using Xunit;
using Local = QuabeTix.CommonApp.Client.ClientConfiguration.ClientAdapter;

namespace Program.Tests
{
    /// <summary>
    /// Exercises the bank, supplier, customer and customer-entity clients through the local
    /// adapter. Each test creates records under a fresh company GUID, which keeps company-filtered
    /// reads to that test's own rows. The tests check that records can be read back, that
    /// duplicates are refused or matched, and that each rule break throws its exception with a
    /// specific error code. The static constructor runs the CommonEntitiesTests setup first, so the
    /// storage connection string is set before any client is built.
    /// </summary>
    public class CommonAppPartiesTests
    {
        private const string Auth = "";

        static CommonAppPartiesTests()
        {
            // Forces the other test class's static constructor to run even when xunit runs this
            // class first or alone; without it the connection-string environment variable may be
            // unset.
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle); // its storage setting and status rows
        }

        [Fact]
        public void BankCreatedAndADuplicateCodeRefused_SupplierCreatedIfNotExists()
        {
            // A new company GUID per test means the filtered Get below sees only this bank, so
            // Single succeeds.
            Guid company = Guid.NewGuid();
            var banks = new BankClient(Auth, Local.Local);
            Bank bank = banks.GenerateBankObject();
            bank.company = company;
            banks.Create(new List<Bank> { bank }, company);
            Assert.Equal(bank.Name, banks.Get(b => b.company == company, company).Bank.Single().Name);

            // A second generated bank for the same company is refused with the duplicated-code
            // error, and the first bank keeps its place.
            Bank twin = banks.GenerateBankObject();
            twin.company = company;
            var duplicate = Assert.Throws<BaseException>(() => banks.Create(new List<Bank> { twin }, company));
            Assert.Equal(BankExceptionConstants.ERROR_CODE_BANK_DUPLICATED_CODE, duplicate.ErrorCode);
            // UpdateImport rewrites the stored bank's name, and the filtered read shows the new
            // value on the single row.
            bank.Name = "Banco importado";
            banks.UpdateImport(new List<Bank> { bank }, company);
            Assert.Equal("Banco importado", banks.Get(b => b.company == company, company).Bank.Single().Name);

            var suppliers = new SupplierClient(Auth, Local.Local);
            Supplier supplier = suppliers.GenerateSupplierListObject(company);
            supplier.BankID = bank.ID.ToString();
            // The first CreateIfNotExists stores the supplier and reports Created.
            Assert.True(suppliers.CreateIfNotExists(supplier, supplier.InstanceID, company).Created);
            Supplier again = suppliers.GenerateSupplierListObject(company);
            // Giving the second object the first one's RFC makes CreateIfNotExists return the
            // existing supplier instead of storing a new one; the ID comparison shows this.
            again.RFC = supplier.RFC;
            Assert.Equal(supplier.ID, suppliers.CreateIfNotExists(again, supplier.InstanceID, company).ExistingSupplier.ID);
            Supplier imported = suppliers.GenerateSupplierListObject(company);
            (imported.BankID, imported.RFC) = (bank.ID.ToString(), "GOCC990525H99");
            // An import with a new RFC and a valid bank yields no entries in Erros; .Result blocks
            // on the async call.
            Assert.Empty(suppliers.CreateFromImportAsync(new List<Supplier> { imported }, company, supplier.InstanceID).Result.Erros);
            Supplier first = suppliers.GenerateSupplierListObject(company), copy = suppliers.GenerateSupplierListObject(company);
            (first.RFC, copy.RFC, copy.TransactionTypeID, copy.Code) = ("GOCC980525H98", "GOCC980525H98", first.TransactionTypeID, first.Code + 1);
            Assert.Single(suppliers.CreateFromImportAsync(new List<Supplier> { first, copy }, company, supplier.InstanceID).Result.Erros, e => e.RFC == first.RFC);
        }

        [Fact]
        public void CustomerCreatedWithItsNextFolio_CustomerEntityCreated()
        {
            Guid company = Guid.NewGuid(), instance = Guid.NewGuid();
            var customers = new CustomerClient(Auth, Local.Local);
            Customer customer = customers.GenerateCustomerObject();
            customer.company = company;
            customer.InstanceID = instance;
            // For a fresh company and instance, the folio read here is used as the customer's
            // code.
            customer.Code = customers.GetNextFolio(company, instance).NextFolio;
            customers.Create(new List<Customer> { customer }, company);
            // After one customer is stored, the next folio is 2.
            Assert.Equal(2, customers.GetNextFolio(company, instance).NextFolio);
            Customer twin = customers.GenerateCustomerObject();
            (twin.company, twin.InstanceID, twin.Code) = (company, instance, customer.Code);
            // A second customer with the same company, instance and code is refused with error
            // code 2812.
            Assert.Equal(2812, Assert.Throws<CustomerException>(() => customers.Create(new List<Customer> { twin }, company)).ErrorCode);

            var entities = new CustomerEntityClient(Auth, Local.Local);
            CustomerEntity entity = entities.GenerateCustomerObject(instance, company);
            entities.Create(entity, instance, company);
            Assert.Equal(entity.Name, entities.GetByIds(entity.ID, instance, company).CustomerEntities.Single().Name);
        }

        [Fact]
        public async Task BankSupplierOrCustomerBreakingAPolicyIsRefusedWithItsCode()
        {
            var banks = new BankClient(Auth, Local.Local);
            Bank bank = banks.GenerateBankObject();
            bank.FiscalCode = "12";
            var bankRefused = Assert.Throws<BankException>(() => banks.Create(new List<Bank> { bank }, bank.company));
            Assert.Equal(BankExceptionConstants.ERROR_CODE_BANK_INVALID_FISCAL_CODE, bankRefused.ErrorCode);

            var suppliers = new SupplierClient(Auth, Local.Local);
            Supplier supplier = suppliers.GenerateSupplierListObject(Guid.NewGuid());
            // A ThirdPartyTypeID of "9" makes CreateAsync throw error code 3815.
            supplier.ThirdPartyTypeID = "9";
            var supplierRefused = await Assert.ThrowsAsync<SuppliersException>(() => suppliers.CreateAsync(new List<Supplier> { supplier }, supplier.company, supplier.InstanceID));
            Assert.Equal(3815, supplierRefused.ErrorCode);
            Supplier twin = suppliers.GenerateSupplierListObject(supplier.company);
            (supplier.ThirdPartyTypeID, twin.RFC, twin.TransactionTypeID, twin.InstanceID, twin.Code) = ("1", supplier.RFC, supplier.TransactionTypeID, supplier.InstanceID, supplier.Code + 1);
            var twinRefused = await Assert.ThrowsAsync<SuppliersException>(() => suppliers.CreateAsync(new List<Supplier> { supplier, twin }, supplier.company, supplier.InstanceID));
            Assert.Equal(3814, twinRefused.ErrorCode);

            var entities = new CustomerEntityClient(Auth, Local.Local);
            CustomerEntity entity = entities.GenerateCustomerObject(Guid.NewGuid(), Guid.NewGuid());
            // An entity code of "12345" is refused with error code 2807.
            entity.Code = "12345";
            var entityRefused = Assert.Throws<CustomerException>(() => entities.Create(entity, entity.InstanceID, entity.company));
            Assert.Equal(2807, entityRefused.ErrorCode);
        }

        [Fact]
        public void UpdateOfAMissingBankIsRefusedWithItsCode()
        {
            var banks = new BankClient(Auth, Local.Local);
            Bank missing = banks.GenerateBankObject();
            // The generated bank was never created, so Update finds no row and throws the
            // does-not-exist code.
            var refused = Assert.Throws<BankException>(() => banks.Update(new List<Bank> { missing }, missing.company));
            Assert.Equal(BankExceptionConstants.ERROR_CODE_BANK_DONT_EXIST, refused.ErrorCode);
        }
    }
}
