// Addresses, contacts, branch offices, custom taxes, the SAT product/service catalog, certificates and the AI action through
// the 008 facades (Local adapters, in-process 005 managers) on the SQLite file of CommonEntitiesTests; the AI action against the Api.AI agent of stubs/PlatformServices on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using LanvoDor.CommonApp.Core;
using LanvoDor.LocalStorage.ManageException;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using Xunit;
using Local = QuabeTix.CommonApp.Client.ClientConfiguration.ClientAdapter;
using Context = LanvoDor.Storage.CommonApp.Provider.BritevexContext;

namespace Program.Tests
{
    public class CommonAppMiscTests
    {
        /// <summary>
        /// The same empty value goes to every client as its first argument.
        /// </summary>
        private const string Auth = "";

        /// <summary>
        /// One company, instance and user for the whole class, so rows from different tests share
        /// them; tests that need a clean scope make their own instance.
        /// </summary>
        private static readonly Guid Company = Guid.NewGuid(), Instance = Guid.NewGuid(), User = Guid.NewGuid();

        /// <summary>
        /// Runs once, before the first test of this class touches the store.
        /// </summary>
        static CommonAppMiscTests()
        {
            // The settings of both stores come from CommonEntitiesTests and the module initializer of CommonAppTagsConfigTests.
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle);
            // Disposes the shared tax rate manager before the rows below are written.
            CustomTaxRateManager.Instance.Dispose();
            // Opens the CommonApp context on the connection string set by the module initializer
            // in CommonAppTagsConfigTests.
            using (var context = new Context(Environment.GetEnvironmentVariable("CommonAppStorageConnectionString")))
            {
                // Each row is added only if absent, so seeding a store that already has it adds no
                // duplicate key. The tax rates below use TaxTypeID 2 and SourceTaxID 1.
                if (!context.Set<TaxType>().Any(t => t.ID == 2)) context.Add(new TaxType { ID = 2, Name = "Traslado", Description = "Impuesto trasladado" });
                if (!context.Set<SourceTax>().Any(t => t.ID == 1)) context.Add(new SourceTax { ID = 1, Name = "Federal", Description = "Impuesto federal" });
                // One SaveChanges writes both added rows.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Each call gives a new ID under the class's Company, User and Instance, with a fixed
        /// Guadalajara address.
        /// </summary>
        private static BaseAddress Address() => new BaseAddress { ID = Guid.NewGuid(), company = Company, user = User, InstanceId = Instance,
            ZipCode = "44100", State = "Jalisco", Delegation = "Guadalajara", Street = "Av. Juárez", Number = "100", Active = true };

        /// <summary>
        /// The address ID is only copied onto the branch. The refusal test below passes random
        /// ones, and the stored-branch test passes a real address.
        /// </summary>
        private static BranchOffice Branch(Guid address, string name, bool main) => new BranchOffice { ID = Guid.NewGuid(), company = Company, user = User,
            InstanceID = Instance, AddressID = address, Name = name, StatusID = 1, CreationDate = DateTime.UtcNow, IsMainBranchOffice = main, Active = true };

        [Fact]
        public void AddressContactAndBranchOfficeStored()
        {
            BaseAddress address = Address();
            // The address is created first so the branches below can point to its ID.
            new BaseAddressClient(Auth, Local.Local).Create(new CreateAddressParams { Address = new List<BaseAddress> { address }, IdentityWorkID = Company });
            var contact = new BaseContact { ID = Guid.NewGuid(), company = Company, user = User, InstanceId = Instance, Name = "Ana López",
                EmailAddress = "ana@example.com", Website = "www.example.com", Active = true };
            // The mixed-case address is read back unchanged at the assertion below, so it is
            // stored as given.
            var capitals = new BaseContact { ID = Guid.NewGuid(), company = Company, user = User, InstanceId = Instance, Name = "Luis Pérez",
                EmailAddress = "Luis.Perez@Example.com", Active = true };
            new BaseContactClient(Auth, Local.Local).Create(new List<BaseContact> { contact, capitals }, Company);
            var branches = new BaseBranchOfficeClient(Auth, Local.Local);
            // One main and one non-main branch office in a single call, both at the new address.
            branches.Create(new List<BranchOffice> { Branch(address.ID, "Matriz", true), Branch(address.ID, "Centro", false) }, Company);

            Assert.Equal("44100", new BaseAddressClient(Auth, Local.Local).Get(a => a.ID == address.ID, Company).Address.Single().ZipCode);
            Assert.Equal("ana@example.com", new BaseContactClient(Auth, Local.Local).Get(c => c.ID == contact.ID, Company).Contact.Single().EmailAddress);
            Assert.Equal("Luis.Perez@Example.com", new BaseContactClient(Auth, Local.Local).Get(c => c.ID == capitals.ID, Company).Contact.Single().EmailAddress);
            Assert.Equal(address.ID, branches.Get(Instance, User, Company, b => b.Name == "Centro").BranchOffice.Single().AddressID);
        }

        [Fact]
        public void CustomCompoundTaxWithItsRates()
        {
            // Two rates, "IVA 0" and "IVA 1", each with factor 0.16 and the tax type and source
            // rows seeded in the static constructor.
            var rates = Enumerable.Range(0, 2).Select(i => new BaseCustomTaxRate { ID = Guid.NewGuid(), company = Company, user = User, InstanceID = Instance,
                Name = "IVA " + i, Description = "Tasa " + i, TaxCode = "002", TaxName = "IVA", TaxFactor = 0.16m, TaxTypeID = 2, SourceTaxID = 1,
                TaxRateBaseID = Guid.NewGuid(), StatusID = 1, CreationDate = DateTime.UtcNow, Active = true }).ToList();
            new CustomTaxRateClient(Auth, Local.Local).Create(rates, Company);
            var compound = new BaseCustomCompoundTaxes { ID = Guid.NewGuid(), company = Company, user = User, InstanceID = Instance, Name = "IVA + IEPS",
                Description = "Impuesto compuesto", SourceTaxID = 1, CompoundTaxBaseID = Guid.NewGuid(), StatusID = 1, CreationDate = DateTime.UtcNow, Active = true };
            new BaseCustomCompoundTaxesClient(Auth, Local.Local).Create(new List<BaseCustomCompoundTaxes> { compound }, Company);
            var compoundRates = new CustomCompoundTaxesTaxRateClient(Auth, Local.Local);
            // Links each rate to the compound tax; TaxSequence comes from the index, so the two
            // links get 1 and 2.
            compoundRates.Create(rates.Select((r, i) => new BaseCustomCompoundTaxesTaxRate { ID = Guid.NewGuid(), company = Company, user = User,
                InstanceID = Instance, CustomCompoundTaxesID = compound.ID, CustomTaxRateID = r.ID, Formula = "Base*Tasa", TaxSequence = i + 1, Active = true }).ToList(), Company);

            var stored = compoundRates.GetByCustomCompoundTaxesID(new List<Guid> { compound.ID }, Instance, User, Company).CustomCompoundTaxesTaxRate;
            // Both sides are sorted by id, so the order in which the client returns the links does
            // not matter.
            Assert.Equal(rates.Select(r => r.ID).OrderBy(id => id), stored.Select(s => s.CustomTaxRateID).OrderBy(id => id));
        }

        [Fact]
        public void SATProductServiceKeyAddedToTheCompanyCatalogOnce()
        {
            var catalog = new SATProductServiceCatalogClient(Auth, Local.Local);
            catalog.CreateIfNotExist(new List<string> { "84111506" }, Instance, Company, User);
            // A second call with the same key; CreateIfNotExist must leave a single row for it.
            catalog.CreateIfNotExist(new List<string> { "84111506" }, Instance, Company, User);

            var stored = catalog.GetAll(Instance, Company).SATProductServiceCatalog;
            // A count of exactly 1 fails both when the row is missing and when it was added twice.
            Assert.Equal(1, stored.Count(p => p.Code == "84111506"));
            // The description is not supplied by the test, so it comes from the SAT catalog for
            // this key.
            Assert.Equal("Servicios de facturación", stored.Single(p => p.Code == "84111506").Description);
        }

        [Fact]
        public void CertificateStored_DuplicateRefused()
        {
            var client = new CertClient(Auth, Local.Local);
            // The generator fills the certificate; the test sets only company.
            Cert cert = client.GenerateCertObject();
            cert.company = Company;
            client.Create(new List<Cert> { cert }, Company);
            Assert.Equal(cert.ServiceId, client.Get(c => c.ID == cert.ID, Company).cert.Single().ServiceId);

            // A second certificate from the same generator, in the same company, is expected to be
            // refused with the duplicate-certificate code.
            Cert duplicate = client.GenerateCertObject();
            duplicate.company = Company;
            var refused = Assert.Throws<CertException>(() => client.Create(new List<Cert> { duplicate }, Company));
            Assert.Equal(ExceptionsConstants.CODE_DUPLICATE_CERT, refused.ErrorCode);
        }

        [Fact]
        public void ActionReadFromAText()
        {
            // PlatformStandIn.Start returns the base URL of the local services, which becomes
            // ApiAIService before the client is built.
            Environment.SetEnvironmentVariable("ApiAIService", PlatformStandIn.Start());
            Guid session = Guid.NewGuid();
            var action = new AIClient(Auth, Local.Local).GetActionFromText(ComandAgentEnum.Accounting, "crear póliza de ingresos", session, APIAI.Google);

            // The local agent's answer splits the text: the intent is its first word, and the only
            // message's speech is the rest.
            Assert.Equal("crear póliza de ingresos", action.ResolvedQuery);
            Assert.Equal("crear", action.IntentName);
            Assert.Equal(session, action.SessionID);
            Assert.Equal("póliza de ingresos", action.Messages.Single().speech);
        }

        [Fact]
        public void Contact_MalformedEmail_Refused()
        {
            // "(at)" in place of "@" makes the address malformed.
            var contact = new BaseContact { ID = Guid.NewGuid(), company = Company, user = User, InstanceId = Instance, Name = "Luis", EmailAddress = "luis(at)example" };
            var refused = Assert.Throws<ContactException>(() => new BaseContactClient(Auth, Local.Local).Create(new List<BaseContact> { contact }, Company));
            // Code is a string here, so the numeric constant is compared through ToString.
            Assert.Equal(ExceptionsConstants.ERROR_CODE_NAME_EMAIL.ToString(), refused.Code);
        }

        [Fact]
        public void BranchOffice_SecondMainBranchOffice_Refused()
        {
            // A fresh instance keeps the main branch office of the shared Instance from refusing
            // the first Create.
            Guid instance = Guid.NewGuid();
            var branches = new BaseBranchOfficeClient(Auth, Local.Local);
            BranchOffice first = Branch(Guid.NewGuid(), "Matriz", true), second = Branch(Guid.NewGuid(), "Centro", true);
            first.InstanceID = second.InstanceID = instance;
            branches.Create(new List<BranchOffice> { first }, Company);
            // The second main branch office in the same instance is refused.
            var refused = Assert.Throws<BranchOfficeException>(() => branches.Create(new List<BranchOffice> { second }, Company));
            Assert.Equal(ExceptionsConstants.CODE_BRANCHOFFICE_ISPREDEFINED.ToString(), refused.Code);
        }

        [Fact]
        public void CustomTaxRate_FactorWithMoreThanSixDecimals_Refused()
        {
            // 0.1600001 has seven decimal places, one more than the limit.
            var rate = new BaseCustomTaxRate { ID = Guid.NewGuid(), company = Company, user = User, InstanceID = Instance, Name = "IVA", Description = "Tasa",
                TaxCode = "002", TaxName = "IVA", TaxFactor = 0.1600001m, TaxTypeID = 2, SourceTaxID = 1, TaxRateBaseID = Guid.NewGuid(), StatusID = 1 };
            var refused = Assert.Throws<AmountException>(() => new CustomTaxRateClient(Auth, Local.Local).Create(new List<BaseCustomTaxRate> { rate }, Company));
            Assert.Equal("5012", refused.Code);
        }

        [Fact]
        public void Address_UpdateOfAMissingRow_Refused()
        {
            // The address was never created, so Update is refused by the local storage layer with
            // ErrorCode 202.
            var missing = Assert.Throws<LocalStorageException>(() => new BaseAddressClient(Auth, Local.Local)
                .Update(new UpdateAddressParams { Address = new List<BaseAddress> { Address() }, IdentityWorkID = Company }));
            Assert.Equal(202, missing.ErrorCode);
        }
    }
}
