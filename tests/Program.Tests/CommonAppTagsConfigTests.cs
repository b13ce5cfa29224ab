// Jobs J12-J14 through the 008 facades (Local adapters, in-process 005 managers) on the storage stand-in: 005's CommonApp store
// in a SQLite file of its own, 012's currencies in CommonEntitiesTests' one. Tag relationships ask the per-type entity service
// and the ACS sign-in: stubs/PlatformServices on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using LanvoDor.Common.Base.Schema;
using LanvoDor.CommonApp.Core;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using Xunit;
using CommonEntities = LanvoDor.CommonEntities.Core;
using Currencies = QuabeTix.CommonEntities.Client;
using Entities = QuabeTix.CommonEntities.Schema;
using Local = QuabeTix.CommonApp.Client.ClientConfiguration.ClientAdapter;

namespace Program.Tests
{
    /// <summary>
    /// The companies' CommonApp store (005) is a database of its own, as on SQL Server (its ExchangeRate table is not 012's one):
    /// set before any test of the run, with the status that the catalog entities refer to.
    /// </summary>
    internal static class CommonAppStorage
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            if (Environment.GetEnvironmentVariable("CommonAppStorageConnectionString") == null)
                Environment.SetEnvironmentVariable("CommonAppStorageConnectionString",
                    "Data Source=" + Path.Combine(Path.GetTempPath(), "commonapp-" + Guid.NewGuid() + ".db"));
            TagManager.Instance.Dispose();
            using (var context = new BritevexContext(Environment.GetEnvironmentVariable("CommonAppStorageConnectionString")))
            {
                if (!context.Status.Any(s => s.ID == 1)) context.Status.Add(new Status { ID = 1, Name = "Activo" });
                context.SaveChanges();
            }
        }
    }

    public class CommonAppTagsConfigTests
    {
        private const string Auth = "";

        private static readonly Guid Company = Guid.NewGuid();

        private static readonly Guid Instance = Guid.NewGuid();

        private static readonly Guid AccountType = Guid.NewGuid();

        /// <summary>The account that the account service of stubs/PlatformServices knows.</summary>
        private static readonly Guid Account = Guid.NewGuid();

        static CommonAppTagsConfigTests()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle);
            string url = PlatformStandIn.Start("--ServiceCredentials:0=etiquetas|secreto", $"--Entities:0={AccountType}|{Account}|Bancos");
            Environment.SetEnvironmentVariable("ACSService", url + "ACS");
            Environment.SetEnvironmentVariable("serviceUsernameLorleRel", "etiquetas");
            Environment.SetEnvironmentVariable("servicePasswordLorleRel", "secreto");
            string Information(Guid type, string name) => type + ";" + name + ";" + url + type + "/;" + TagRelationTokenKeyConstants.LorleRel;
            Environment.SetEnvironmentVariable("AccountTagInformation", Information(AccountType, "Cuenta"));
            Environment.SetEnvironmentVariable("JournalEntryTagInformation", Information(Guid.NewGuid(), "Poliza"));
            Environment.SetEnvironmentVariable("JournalEntryMovementTagInformation", Information(Guid.NewGuid(), "Movimiento"));
        }

        private static Tag NewTag(string name)
        {
            Tag tag = TagClient.GenerateObject();
            tag.Name = name;
            tag.company = Company;
            tag.InstanceID = Instance;
            tag.StatusID = 1;
            return tag;
        }

        [Fact]
        public void J12_TagCreatedFoundByNameRelatedToAnAccountAndReadBack()
        {
            var tags = new TagClient(Auth, Local.Local);
            string name = "Vacaciones " + Guid.NewGuid().ToString("N");
            tags.Create(new List<Tag> { NewTag(name) }, Company, Instance);
            Tag found = tags.GetByName(new List<string> { name }, Company, Instance).Tags.Single();

            var relations = new TagRelationshipsClient(Auth, Local.Local);
            relations.Create(new List<TagRelationClientData> { new TagRelationClientData { TagId = found.ID,
                ToRelate = new List<ITagRelation> { new TagRelationImpl(Account, "Bancos", AccountType) } } }, Company, Instance);

            Assert.Equal(name, relations.GetTagByExternalId(Account, Company, Instance).Tags.Single().Name);
        }

        [Fact]
        public void J13_CompanySettingCreatedFoundByKeyAndUpdated_UserSettingReadByKey()
        {
            var settings = new ConfigClient(Auth, Local.Local);
            Config setting = settings.GenerateConfigObject();
            setting.company = Company;
            setting.InstanceID = Instance;
            settings.Create(new List<Config> { setting }, Company);
            Config stored = settings.Get(c => c.Key == setting.Key && c.InstanceID == Instance, Company).Config.Single();
            stored.Value = "MXN";
            settings.Update(new List<Config> { stored }, Company);
            Assert.Equal("MXN", settings.Get(c => c.Key == setting.Key && c.InstanceID == Instance, Company).Config.Single().Value);

            var userSettings = new CustomUserSettingClient(Auth, Local.Local);
            CustomUserSetting userSetting = userSettings.GenerateCustomUserSettingObject();
            userSetting.InstanceID = Instance;
            userSettings.Create(new List<CustomUserSetting> { userSetting }, Company);
            Assert.Equal(userSetting.Value, userSettings.GetByKey(userSetting.Key, Instance, Company).ListCustomUserSetting.Single().Value);
        }

        [Fact]
        public void J14_ExchangeRateStoredAndReadForItsDay_CustomCurrencyConfigurationEnabled()
        {
            var rates = new ExchangeRateClient(Auth, Local.Local);
            ExchangeRate rate = rates.GenerateExchangeRateObject();
            rate.InstanceID = Instance;
            rate.Date = new DateTime(2024, 3, 15, 13, 30, 0);
            rates.Create(new List<ExchangeRate> { rate }, Company);
            var read = rates.GetExchangeRateCurrenciesDate(rate.CurrencyEntityID, rate.BaseCurrencyEntityID, Instance, Company, new DateTime(2024, 3, 15, 9, 0, 0));
            Assert.Equal(rate.Rate, read.Rates.Single().Rate);

            string code = new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).Take(3).ToArray()).ToUpper().PadRight(3, 'X');
            var currency = Currencies.CurrencyEntityClient.GenerateCurrencyEntityObject(code, "Peso", "Peso mexicano");
            using (var manager = CommonEntities.CurrencyEntityManager.CreateInstance)
                manager.Create(new Entities.CreateCurrencyEntityParams { CurrencyEntity = new List<Entities.CurrencyEntity> { currency } });
            using (var manager = CommonEntities.CurrencyConfigurationManager.CreateInstance)
                manager.Create(new Entities.CreateCurrencyConfigurationParams { CurrencyConfiguration = new List<Entities.CurrencyConfiguration> {
                    Currencies.CurrencyConfigurationClient.GenerateCurrencyConfigurationObject("peso", "pesos", "M.N.", currency.ID) } });

            var custom = new CurrencyCustomConfigurationClient(Auth, Local.Local);
            var key = new CurrencyCustomKeyParams { CompanyId = Company, InstanceID = Instance };
            custom.Enable(new EnableParams { Params = key, CurrencyId = currency.ID, Enable = true });
            var enabled = custom.GetCustomByPrimaryKeyOrDefault(new GetCustomByPrimaryKeyOrDefaultParams { Params = key, CurrencyId = currency.ID }).CurrencyConfigurationWithDefault;
            Assert.False(enabled.IsDefault);
            Assert.Equal("pesos", enabled.Configuration.PluralName);
        }

        [Fact]
        public void TagNameWithSpecialCharactersIsRefusedByItsPolicy()
        {
            var refused = Assert.Throws<TagException>(() => new TagClient(Auth, Local.Local).Create(new List<Tag> { NewTag("¡Urgente!") }, Company, Instance));
            Assert.Equal(TagExceptionConstants.CODE_ERROR_TAG_NAME, refused.ErrorCode);
        }

        [Fact]
        public void RelationToAnAccountTheAccountServiceDoesNotKnowIsRefused()
        {
            Tag tag = NewTag("Proyecto " + Guid.NewGuid().ToString("N"));
            new TagClient(Auth, Local.Local).Create(new List<Tag> { tag }, Company, Instance);
            var refused = Assert.Throws<TagRelationshipsException>(() => new TagRelationshipsClient(Auth, Local.Local).Create(new List<TagRelationClientData> {
                new TagRelationClientData { TagId = tag.ID, ToRelate = new List<ITagRelation> { new TagRelationImpl(Guid.NewGuid(), "Caja", AccountType) } } }, Company, Instance));
            Assert.Equal(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_EXTERNALID_NOT_FOUNDED, refused.ErrorCode);
        }

        [Fact]
        public void DeleteOfAMissingTagIsRefused()
        {
            var refused = Assert.Throws<TagException>(() => new TagClient(Auth, Local.Local).Delete(new List<Guid> { Guid.NewGuid() }, Company, Instance));
            Assert.Equal(TagExceptionConstants.CODE_ERROR_TAG_DELETE_NO_EXISTS, refused.ErrorCode);
        }

        [Fact]
        public void TagEntityFieldWithoutFieldNameIsRefusedByItsPolicy()
        {
            var field = new TagEntityFields { ID = Guid.NewGuid(), company = Company, user = Guid.NewGuid(), TagID = Guid.NewGuid(), IsntanceID = Instance, EntryFieldValue = "Norte" };
            var refused = Assert.Throws<TagEntityFieldsException>(() => TagEntityFieldsManager.Instance.Create(new CreateTagEntityFieldsParams {
                TagEntityFields = new List<TagEntityFields> { field }, IdentityWorkID = Company, InstanceID = Instance }));
            Assert.Equal(TagEntityFieldsExceptionConstants.CODE_ERROR_TAG_ENTITY_FIELDS_NAME, refused.ErrorCode);
        }

        [Fact]
        public void CultureFieldRelationshipWithoutFieldIsRefusedByItsPolicy()
        {
            var client = new CultureFieldRelationshipClient(Auth, Local.Local);
            CultureFieldRelationship relationship = client.GenerateCultureFieldRelationshipObject();
            relationship.Field = "";
            var refused = Assert.Throws<CultureFieldRelationshipException>(() => client.Create(new List<CultureFieldRelationship> { relationship }, Company));
            Assert.Equal(CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_FIELD, refused.ErrorCode);
        }

        [Fact]
        public void ExchangeRateOfZeroIsRefusedByItsPolicy()
        {
            var rates = new ExchangeRateClient(Auth, Local.Local);
            ExchangeRate rate = rates.GenerateExchangeRateObject();
            rate.Rate = 0m;
            var refused = Assert.Throws<ExchangeRateException>(() => rates.Create(new List<ExchangeRate> { rate }, Company));
            Assert.Equal(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_RATE, refused.ErrorCode);
        }
    }
}
