// The SAT catalogs, currencies, accounting catalogs, taxes, documents and snapshot subscriptions through the 002 facades
// (Local adapters, in-process 012 managers) on a temporary SQLite file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LanvoDor.CommonEntities.Core;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using Serialize.Linq.Extensions;
using Xunit;
using Local = QuabeTix.CommonEntities.Client.ClientConfiguration.ClientAdapter;

namespace Program.Tests
{
    /// <summary>
    /// Exercises the common-entities clients and managers against a storage file chosen at class
    /// setup. The static constructor fixes the connection string once, and later clients pick it up
    /// through the environment variable. Seed writes rows straight into storage through the same
    /// connection string, for tests that read records without going through a client create. The
    /// tests check catalog lookups, rule-breaking creates that are refused with their error codes,
    /// reads that return related records, filtered and serialized queries, and update/delete of
    /// records that were never stored.
    /// </summary>
    public class CommonEntitiesTests
    {
        private const string Auth = "";

        /// <summary>
        /// Holds the connection string read once in the static constructor; Seed opens every
        /// context with it.
        /// </summary>
        private static readonly string connectionString;

        static CommonEntitiesTests()
        {
            // An existing variable is kept, so an externally supplied store wins. Otherwise each
            // run gets its own file named by a new GUID in the temp folder, so separate runs don't
            // share rows.
            if (Environment.GetEnvironmentVariable("LocalStorageConnectionString") == null)
                Environment.SetEnvironmentVariable("LocalStorageConnectionString",
                    "Data Source=" + Path.Combine(Path.GetTempPath(), "commonentities-" + Guid.NewGuid() + ".db"));
            connectionString = Environment.GetEnvironmentVariable("LocalStorageConnectionString");
            // Builds and disposes one INPCManager during class setup, before any test runs.
            new QuabeTix.CommonEntities.Core.INPCManager().Dispose();
        }

        /// <summary>
        /// Adds rows of any mix of entity types in one context and saves them with a single
        /// SaveChanges call, so a related pair such as a tax and its rate lands together.
        /// </summary>
        private static void Seed(params object[] rows)
        {
            using (var context = new BritevexContext(connectionString))
            {
                context.AddRange(rows);
                context.SaveChanges();
            }
        }

        [Fact]
        public void ZipCodeStateAndProductServiceGroupFromTheCatalogs()
        {
            ZipPostal zip = new ZipPostalClient(Auth, Local.Local).GetByID("44100");
            Assert.Equal("JAL", zip.CodeState);
            Assert.Equal("039", zip.CodeDelegation);
            Assert.Equal("Jalisco", new StateClient(Auth, Local.Local).GetByID("JAL").Name);

            var products = new FiscalProductServiceClient(Auth, Local.Local);
            // Takes the first group and checks that every product returned for it as parent names
            // that group, and that the list isn't empty.
            string group = products.GetGroups(new GetFiscalProductServiceByParentParams()).Groups.First();
            var inGroup = products.GetByParent(new GetFiscalProductServiceByParentParams { Parent = group }).FiscalProductService;
            Assert.NotEmpty(inGroup);
            Assert.All(inGroup, p => Assert.Equal(group, p.Parent));
        }

        [Fact]
        public void CurrencyEntityThenItsConfiguration_BadCodeAndDuplicateConfigurationRefused()
        {
            // Takes letters from a GUID's hex digits, so only A–F appear, keeps up to three,
            // uppercases them and pads with X. For example, "3f2a9c…" gives "FAC"; if only "fa"
            // were found it would become "FAX".
            string code = new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).Take(3).ToArray()).ToUpper().PadRight(3, 'X');
            CurrencyEntity currency = CurrencyEntityClient.GenerateCurrencyEntityObject(code, "Moneda", "Moneda de prueba");
            using (var manager = CurrencyEntityManager.CreateInstance)
            {
                // The two-character code "M1" is refused with the code-structure error before the
                // valid currency is created through the same manager.
                var badCode = Assert.Throws<CurrencyEntityException>(() => manager.Create(new CreateCurrencyEntityParams {
                    CurrencyEntity = new List<CurrencyEntity> { CurrencyEntityClient.GenerateCurrencyEntityObject("M1", "Moneda", "Código mal formado") } }));
                Assert.Equal(ExceptionConstants.ERROR_CODE_CURRENCY_CODE_STRUCTURE, badCode.ErrorCode);
                manager.Create(new CreateCurrencyEntityParams { CurrencyEntity = new List<CurrencyEntity> { currency } });
            }
            using (var manager = CurrencyConfigurationManager.CreateInstance)
            {
                manager.Create(new CreateCurrencyConfigurationParams { CurrencyConfiguration = new List<CurrencyConfiguration> {
                    CurrencyConfigurationClient.GenerateCurrencyConfigurationObject("peso", "pesos", "M.N.", currency.ID) } });

                // The configuration read back through the client carries its currency, whose code
                // matches the one generated above.
                var stored = new CurrencyConfigurationClient(Auth, Local.Local).Get(c => c.CurrencyEntityID == currency.ID).CurrencyConfiguration.Single();
                Assert.Equal(code, stored.Currency.Code);

                // A second configuration for the same currency is refused as a duplicate.
                var duplicate = Assert.Throws<CurrencyConfigurationException>(() => manager.Create(new CreateCurrencyConfigurationParams {
                    CurrencyConfiguration = new List<CurrencyConfiguration> { CurrencyConfigurationClient.GenerateCurrencyConfigurationObject("dólar", "dólares", "USD", currency.ID) } }));
                Assert.Equal(ExceptionConstants.ERROR_CODE_CONFIGURATION_CURRENCY_DUPLICATED, duplicate.ErrorCode);
            }
        }

        [Fact]
        public void AccountCatalogBreakingAPolicyRefused_ValidOneStoredAndReadBack_FiscalAccountWithItsNature()
        {
            // The accounting catalogs in this test use the Internal adapter value instead of
            // Local.
            var client = new AccountingAccountCatalogClient(Auth, Local.Internal);
            AccountingAccountCatalog invalid = client.GenerateAccountingAccountCatalogObject();
            // Level 9 is outside the allowed levels and is refused with the level-values error.
            invalid.Level = 9;
            var refused = Assert.Throws<AccountingAccountCatalogException>(() =>
                client.Create(new CreateAccountCatalogParams { AccountCatalog = new List<AccountingAccountCatalog> { invalid } }));
            Assert.Equal(ExceptionConstants.ERROR_CODE_ACCOUNT_CATALOG_LEVEL_VALUES, refused.ErrorCode);

            AccountingAccountCatalog valid = client.GenerateAccountingAccountCatalogObject();
            client.Create(new CreateAccountCatalogParams { AccountCatalog = new List<AccountingAccountCatalog> { valid } });
            // The filter matches either ID, so Single also proves the refused catalog was never
            // stored.
            var read = client.Get(new GetAccountCatalogParams { Expression = a => a.ID == valid.ID || a.ID == invalid.ID }).AccountCatalog.Single();
            Assert.Equal(valid.Structure, read.Structure);
            var more = Enumerable.Range(0, 100).Select(_ => client.GenerateAccountingAccountCatalogObject()).ToList();
            client.Create(new CreateAccountCatalogParams { AccountCatalog = more });
            var all = client.GetAll(new GetAllAccountCatalogParams()).AccountCatalog;
            // Other tests may add catalogs too, so the check is that every created ID appears in
            // GetAll, not that the counts are equal.
            Assert.All(more.Append(valid), c => Assert.Contains(all, a => a.ID == c.ID));

            var type = new AccountingAccountType { ID = Guid.NewGuid(), Name = "Activo", CreationDate = DateTime.UtcNow, StatusID = 1 };
            var nature = new AccountingNature { ID = Guid.NewGuid(), Name = "Deudora", CreationDate = DateTime.UtcNow, StatusID = 1 };
            // The account type and nature are seeded directly so the fiscal account can reference
            // their IDs.
            Seed(type, nature);
            var accounts = new FiscalAcountingAccountClient(Auth, Local.Internal);
            FiscalAcountingAccount account = accounts.GenerateFiscalAcountingAccountObject();
            account.AccountingAccountTypeID = type.ID;
            account.AccountingNatureID = nature.ID;
            accounts.Create(new List<FiscalAcountingAccount> { account });
            Assert.Equal(nature.ID, accounts.Get(a => a.ID == account.ID).FiscalAcountingAccount.Single().AccountingNatureID);

            var favorites = new FavoriteCompanyClient(Auth, Local.Internal);
            FavoriteCompany favorite = favorites.GenerateFavoriteCompanyObject();
            favorite.Active = true;
            favorites.Create(new List<FavoriteCompany> { favorite });
            // Updating with the unchanged object leaves ServiceId as stored, and the read confirms
            // it.
            favorites.Update(new List<FavoriteCompany> { favorite });
            Assert.Equal(favorite.ServiceId, favorites.Get(f => f.ID == favorite.ID).FavoriteCompany.Single().ServiceId);
        }

        [Fact]
        public void TaxRateReadWithItsTax()
        {
            var tax = new Tax { ID = Guid.NewGuid(), Code = "002", Description = "IVA", Active = true };
            var rate = new TaxRate { ID = Guid.NewGuid(), TaxID = tax.ID, MinimumValue = 0m, MaximumValue = 0.16m, Transfer = true, Active = true };
            Seed(tax, rate);

            TaxRate read = new TaxRateClient(Auth, Local.Local).Get(r => r.ID == rate.ID, Guid.Empty).TaxRate.Single();
            // The rate is read back with its tax, whose description is the seeded "IVA".
            Assert.Equal("IVA", read.Tax.Description);

            var compound = new CompoundTaxBase { ID = Guid.NewGuid(), Name = "IVA + IEPS", StatusID = 1, CreationDate = DateTime.UtcNow };
            // The second row, "ISR", must be filtered out; Single below shows that the serialized
            // expression was applied.
            Seed(compound, new CompoundTaxBase { ID = Guid.NewGuid(), Name = "ISR", StatusID = 1, CreationDate = DateTime.UtcNow });
            System.Linq.Expressions.Expression<Func<CompoundTaxBase, bool>> byName = c => c.Name == "IVA + IEPS";
            // Turns the lambda into a Serialize.Linq expression node and then JSON, the string
            // form that this client's Get accepts.
            string serialized = LanvoDor.Common.Library.Public.JsonSerializer.SerializeObjectNewtonsoft(byName.ToExpressionNode());
            Assert.Equal(compound.ID, new CompoundTaxBaseClient(Auth, Local.Local).Get(serialized, Guid.Empty).CompoundTaxBase.Single().ID);
        }

        [Fact]
        public void DocumentModelConfigurationRead()
        {
            var configuration = new DocumentModelCatalogConfiguration { ID = Guid.NewGuid(), Active = true, Timestamp = DateTime.UtcNow };
            Seed(configuration);

            var read = new DocumentModelConfigClient(Auth, Local.Local).GetByID(configuration.ID).DocumentModelCatalogConfiguration;
            Assert.Equal(configuration.ID, read.ID);
        }

        [Fact]
        public async Task SnapshotSubscriptionRefusedByPolicy_InpcSetThenReadByYearAndMonth()
        {
            var snapshot = new SnapshotSuscription { ID = Guid.NewGuid(), Type = "", Description = "Cierre", CreationDate = DateTime.UtcNow };
            var refused = Assert.Throws<SnapshotSuscriptionException>(() =>
                new SnapshotSuscriptionClientLocal(Auth).Create(new List<SnapshotSuscription> { snapshot }));
            // The subscription's Type value breaks the policy and is refused with the type error
            // code, before any row is stored.
            Assert.Equal(ExceptionConstants.ERROR_CODE_TYPE, refused.ErrorCode);

            var inpc = new INPCClient(Auth, Local.Local);
            await inpc.SetAsync(new YearMonthINPCValue { Year = 2019, Month = MonthEnum.March, Value = 103.476m });
            // Setting the same year and month twice replaces the value: 103.476 is overwritten by
            // 103.5, which is what the read returns.
            await inpc.SetAsync(new YearMonthINPCValue { Year = 2019, Month = MonthEnum.March, Value = 103.5m });
            Assert.Equal(103.5m, (await inpc.GetByYearAndMonthAsync(MonthEnum.March, 2019)).Value);
        }

        [Fact]
        public void UpdateOrDeleteOfAMissingSnapshotSubscriptionIsRefusedWithItsCode()
        {
            var client = new SnapshotSuscriptionClientLocal(Auth);
            // The ID is a new GUID that is never stored, so both update and delete must find
            // nothing.
            var missing = new SnapshotSuscription { ID = Guid.NewGuid(), Type = "Cierre", Description = "Cierre", CreationDate = DateTime.UtcNow };

            var update = Assert.Throws<SnapshotSuscriptionException>(() => client.Update(new List<SnapshotSuscription> { missing }));
            Assert.Equal(ExceptionConstants.ERROR_CODE_SNAPSHOT_SUSCRIPTION_UPDATE_NON_EXISTENT, update.ErrorCode);
            var delete = Assert.Throws<SnapshotSuscriptionException>(() => client.Delete(new List<Guid> { missing.ID }));
            Assert.Equal(ExceptionConstants.ERROR_CODE_SNAPSHOT_SUSCRIPTION_DELETE_NON_EXISTENT, delete.ErrorCode);
        }
    }
}
