// Tags, configuration, culture fields, custom currencies and exchange rates through the 008 facades (Local adapters,
// in-process 005 managers) on the storage stand-in: 005's CommonApp store
// in a SQLite file of its own, 012's currencies in CommonEntitiesTests' one. Tag relationships ask the per-type entity service
// and the ACS sign-in: stubs/PlatformServices on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using LanvoDor.Common.ManageException;
using LanvoDor.CommonApp.Core;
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
    /// set before any test of the run.
    /// </summary>
    internal static class CommonAppStorage
    {
        /// <summary>
        /// Runs once when the test assembly loads, before any static constructor or test, so every
        /// store setting is in place first.
        /// </summary>
        [ModuleInitializer]
        internal static void Initialize()
        {
            // A value already in the environment is kept. Otherwise a new SQLite file is named in
            // the temp folder, for example Data Source=<temp>/commonapp-<guid>.db, so each run
            // starts with an empty store.
            if (Environment.GetEnvironmentVariable("CommonAppStorageConnectionString") == null)
                Environment.SetEnvironmentVariable("CommonAppStorageConnectionString",
                    "Data Source=" + Path.Combine(Path.GetTempPath(), "commonapp-" + Guid.NewGuid() + ".db"));
            // Disposes TagManager's shared instance once the connection string is set.
            TagManager.Instance.Dispose();
        }
    }

    public class CommonAppTagsConfigTests
    {
        private const string Auth = "";

        /// <summary>
        /// Shared by every test in the class, so names that are looked up are given unique
        /// suffixes.
        /// </summary>
        private static readonly Guid Company = Guid.NewGuid();

        private static readonly Guid Instance = Guid.NewGuid();

        /// <summary>
        /// The entity type under which the account service registers both accounts and
        /// AccountTagInformation is set.
        /// </summary>
        internal static readonly Guid AccountType = Guid.NewGuid();

        /// <summary>The accounts that the account service of stubs/PlatformServices knows.</summary>
        internal static readonly Guid Account = Guid.NewGuid(), CashAccount = Guid.NewGuid();

        /// <summary>
        /// Runs once before this class's first test; the CommonEntitiesTests constructor comes
        /// first so its store exists.
        /// </summary>
        static CommonAppTagsConfigTests()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle);
            // Each Entities argument is type|id|name, so the account service knows Account as
            // "Bancos" and CashAccount as "Caja". The credential matches the user name and
            // password set below.
            string url = PlatformStandIn.Start("--ServiceCredentials:0=etiquetas|secreto", $"--Entities:0={AccountType}|{Account}|Bancos",
                $"--Entities:1={AccountType}|{CashAccount}|Caja");
            // The sign-in endpoint is the base URL plus "ACS"; the two variables that follow give
            // the credential passed to Start.
            Environment.SetEnvironmentVariable("ACSService", url + "ACS");
            Environment.SetEnvironmentVariable("serviceUsernameLorleRel", "etiquetas");
            Environment.SetEnvironmentVariable("servicePasswordLorleRel", "secreto");
            // Four fields joined by ';': type id, name, the entity service URL for that type, and
            // the token key. For AccountType this gives
            // "<AccountType>;Cuenta;<url><AccountType>/;" followed by LorleRel.
            string Information(Guid type, string name) => type + ";" + name + ";" + url + type + "/;" + TagRelationTokenKeyConstants.LorleRel;
            Environment.SetEnvironmentVariable("AccountTagInformation", Information(AccountType, "Cuenta"));
            // The journal entry types get fresh Guids that no entity in the service is registered
            // under.
            Environment.SetEnvironmentVariable("JournalEntryTagInformation", Information(Guid.NewGuid(), "Poliza"));
            Environment.SetEnvironmentVariable("JournalEntryMovementTagInformation", Information(Guid.NewGuid(), "Movimiento"));
        }

        /// <summary>
        /// Fills what a created tag needs under the class's company and instance, with StatusID 1.
        /// </summary>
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
        public void TagCreatedFoundByNameRelatedToAnAccountAndReadBack()
        {
            var tags = new TagClient(Auth, Local.Local);
            // The "N" Guid suffix makes the name unique in the shared store, since the tag is
            // found again by name.
            string name = "Vacaciones " + Guid.NewGuid().ToString("N");
            tags.Create(new List<Tag> { NewTag(name) }, Company, Instance);
            Tag found = tags.GetByName(new List<string> { name }, Company, Instance).Tags.Single();

            var relations = new TagRelationshipsClient(Auth, Local.Local);
            // Relates the tag to Account, which the account service knows under AccountType.
            relations.Create(new List<TagRelationClientData> { new TagRelationClientData { TagId = found.ID,
                ToRelate = new List<ITagRelation> { new TagRelationImpl(Account, "Bancos", AccountType) } } }, Company, Instance);

            Assert.Equal(name, relations.GetTagByExternalId(Account, Company, Instance).Tags.Single().Name);

            string newName = "Nueva " + Guid.NewGuid().ToString("N");
            // CreateWithTag creates the tag from TagName and its relation to CashAccount in a
            // single call.
            relations.CreateWithTag(new List<TagRelationWithTagClientData> { new TagRelationWithTagClientData { TagName = newName, Description = "Caja chica",
                ToRelate = new List<ITagRelation> { new TagRelationImpl(CashAccount, "Caja", AccountType) } } }, Company, Instance);
            Assert.Equal(newName, relations.GetTagByExternalId(CashAccount, Company, Instance).Tags.Single().Name);
        }

        [Fact]
        public void CompanySettingCreatedFoundByKeyAndUpdated_UserSettingReadByKey()
        {
            var settings = new ConfigClient(Auth, Local.Local);
            Config setting = settings.GenerateConfigObject();
            setting.company = Company;
            setting.InstanceID = Instance;
            settings.Create(new List<Config> { setting }, Company);
            // Filtered by key and instance, so rows of other tests in the shared company do not
            // match.
            Config stored = settings.Get(c => c.Key == setting.Key && c.InstanceID == Instance, Company).Config.Single();
            stored.Value = "MXN";
            settings.Update(new List<Config> { stored }, Company);
            Assert.Equal("MXN", settings.Get(c => c.Key == setting.Key && c.InstanceID == Instance, Company).Config.Single().Value);

            var userSettings = new CustomUserSettingClient(Auth, Local.Local);
            CustomUserSetting userSetting = userSettings.GenerateCustomUserSettingObject();
            userSetting.InstanceID = Instance;
            userSettings.Create(new List<CustomUserSetting> { userSetting }, Company);
            // GetByKey returns the user setting under its generated key and this instance.
            Assert.Equal(userSetting.Value, userSettings.GetByKey(userSetting.Key, Instance, Company).ListCustomUserSetting.Single().Value);
        }

        [Fact]
        public void ExchangeRateStoredAndReadForItsDay_CustomCurrencyConfigurationEnabled()
        {
            var rates = new ExchangeRateClient(Auth, Local.Local);
            ExchangeRate rate = rates.GenerateExchangeRateObject();
            rate.InstanceID = Instance;
            // Stored at 13:30 and read at 9:00 on the same day, so the look-up matches by day, not
            // by exact time.
            rate.Date = new DateTime(2024, 3, 15, 13, 30, 0);
            rates.Create(new List<ExchangeRate> { rate }, Company);
            var read = rates.GetExchangeRateCurrenciesDate(rate.CurrencyEntityID, rate.BaseCurrencyEntityID, Instance, Company, new DateTime(2024, 3, 15, 9, 0, 0));
            Assert.Equal(rate.Rate, read.Rates.Single().Rate);
            // A second rate for the same currency pair, nine months earlier.
            ExchangeRate older = rates.GenerateExchangeRateObject();
            older.InstanceID = Instance;
            older.BaseCurrencyEntityID = rate.BaseCurrencyEntityID;
            older.CurrencyEntityID = rate.CurrencyEntityID;
            older.Date = new DateTime(2023, 6, 1);
            rates.Create(new List<ExchangeRate> { older }, Company);
            // History for 2023 and 2024 has one entry per year, each with one rate, and the older
            // rate comes first.
            var history = rates.GetExchangeHistory(new List<int> { 2023, 2024 }, rate.BaseCurrencyEntityID, rate.CurrencyEntityID, Company, Instance).AccountingHistory;
            Assert.Equal(new[] { older.ID, rate.ID }, history.Select(h => h.Rates.Single().ID));

            // Keeps the letters of a Guid's hex digits (a to f), takes three, upper-cases them and
            // pads with X. For example "3b7e0a9c..." gives "BEA", and a Guid with one letter among
            // its digits gives something like "CXX".
            string code = new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).Take(3).ToArray()).ToUpper().PadRight(3, 'X');
            // The currency and its default configuration go straight into CommonEntitiesTests'
            // store through the managers, where the custom configuration client reads them.
            var currency = Currencies.CurrencyEntityClient.GenerateCurrencyEntityObject(code, "Peso", "Peso mexicano");
            using (var manager = CommonEntities.CurrencyEntityManager.CreateInstance)
                manager.Create(new Entities.CreateCurrencyEntityParams { CurrencyEntity = new List<Entities.CurrencyEntity> { currency } });
            // The default configuration gives the currency its singular, plural and suffix names.
            using (var manager = CommonEntities.CurrencyConfigurationManager.CreateInstance)
                manager.Create(new Entities.CreateCurrencyConfigurationParams { CurrencyConfiguration = new List<Entities.CurrencyConfiguration> {
                    Currencies.CurrencyConfigurationClient.GenerateCurrencyConfigurationObject("peso", "pesos", "M.N.", currency.ID) } });

            var custom = new CurrencyCustomConfigurationClient(Auth, Local.Local);
            var key = new CurrencyCustomKeyParams { CompanyId = Company, InstanceID = Instance };
            // Enables a custom configuration of the currency for this company and instance.
            custom.Enable(new EnableParams { Params = key, CurrencyId = currency.ID, Enable = true });
            var enabled = custom.GetCustomByPrimaryKeyOrDefault(new GetCustomByPrimaryKeyOrDefaultParams { Params = key, CurrencyId = currency.ID }).CurrencyConfigurationWithDefault;
            // The result is the custom entry, not the default one, and it still carries the plural
            // name "pesos".
            Assert.False(enabled.IsDefault);
            Assert.Equal("pesos", enabled.Configuration.PluralName);
            var all = custom.Get(c => c.company == Company && c.InstanceID == Instance, Company, Instance, Guid.Empty).CurrencyConfigurationOrDefault;
            // Among all configurations of the company and instance, the single non-default one
            // must be this currency, matched by its code.
            Assert.Equal(code, all.Single(c => !c.IsDefault).Configuration.Currency.Code);
        }

        [Fact]
        public void TagNameWithSpecialCharactersIsRefusedByItsPolicy()
        {
            // "¡" and "!" are the characters the tag name policy refuses.
            var refused = Assert.Throws<TagException>(() => new TagClient(Auth, Local.Local).Create(new List<Tag> { NewTag("¡Urgente!") }, Company, Instance));
            Assert.Equal(TagExceptionConstants.CODE_ERROR_TAG_NAME, refused.ErrorCode);
        }

        [Fact]
        public void RelationToAnAccountTheAccountServiceDoesNotKnowIsRefused()
        {
            Tag tag = NewTag("Proyecto " + Guid.NewGuid().ToString("N"));
            new TagClient(Auth, Local.Local).Create(new List<Tag> { tag }, Company, Instance);
            // A random Guid that the account service was never given, so the relation's external
            // id is not found.
            var refused = Assert.Throws<TagRelationshipsException>(() => new TagRelationshipsClient(Auth, Local.Local).Create(new List<TagRelationClientData> {
                new TagRelationClientData { TagId = tag.ID, ToRelate = new List<ITagRelation> { new TagRelationImpl(Guid.NewGuid(), "Caja", AccountType) } } }, Company, Instance));
            Assert.Equal(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_EXTERNALID_NOT_FOUNDED, refused.ErrorCode);
        }

        [Fact]
        public void DeleteOfAMissingTagIsRefused()
        {
            // The tag id was never created, so Delete is refused.
            var refused = Assert.Throws<TagException>(() => new TagClient(Auth, Local.Local).Delete(new List<Guid> { Guid.NewGuid() }, Company, Instance));
            Assert.Equal(TagExceptionConstants.CODE_ERROR_TAG_DELETE_NO_EXISTS, refused.ErrorCode);
        }

        [Fact]
        public void TagEntityFieldWithoutFieldNameIsRefusedByItsPolicy()
        {
            // No field name is set; everything else is filled. The manager is called directly,
            // without a client.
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
            // An empty Field breaks the culture field relationship policy.
            relationship.Field = "";
            var refused = Assert.Throws<CultureFieldRelationshipException>(() => client.Create(new List<CultureFieldRelationship> { relationship }, Company));
            Assert.Equal(CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_FIELD, refused.ErrorCode);
        }

        [Fact]
        public void ExchangeRateOfZeroIsRefusedByItsPolicy()
        {
            var rates = new ExchangeRateClient(Auth, Local.Local);
            ExchangeRate rate = rates.GenerateExchangeRateObject();
            // A rate of zero breaks the exchange rate policy.
            rate.Rate = 0m;
            var refused = Assert.Throws<ExchangeRateException>(() => rates.Create(new List<ExchangeRate> { rate }, Company));
            Assert.Equal(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_RATE, refused.ErrorCode);
        }

        [Fact]
        public void DuplicatesAreRefusedByTheirManagers()
        {
            var settings = new CustomUserSettingClient(Auth, Local.Local);
            // Only InstanceID is copied; the test expects two generated settings to share the same
            // Key, so the second is a repeated key.
            CustomUserSetting setting = settings.GenerateCustomUserSettingObject(), sameKey = settings.GenerateCustomUserSettingObject();
            sameKey.InstanceID = setting.InstanceID;
            settings.Create(new List<CustomUserSetting> { setting }, Company);
            Assert.Equal(CustomUserSettingConstant.CODE_ERROR_KEY_REPEAT, Assert.ThrowsAny<BaseException>(() => settings.Create(new List<CustomUserSetting> { sameKey }, Company)).ErrorCode);

            var cultures = new CultureFieldRelationshipClient(Auth, Local.Local);
            // sameField copies CultureID and ExternalID, which the unique index covers; sameId
            // copies only the ID. Each is refused with its own code.
            CultureFieldRelationship field = cultures.GenerateCultureFieldRelationshipObject(), sameField = cultures.GenerateCultureFieldRelationshipObject(), sameId = cultures.GenerateCultureFieldRelationshipObject();
            sameField.CultureID = field.CultureID;
            sameField.ExternalID = field.ExternalID;
            sameId.ID = field.ID;
            cultures.Create(new List<CultureFieldRelationship> { field }, Company);
            Assert.Equal(CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_UNIQUE_INDEX_DUPLICATED, Assert.ThrowsAny<BaseException>(() => cultures.Create(new List<CultureFieldRelationship> { sameField }, Company)).ErrorCode);
            Assert.Equal(CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_ID_DUPLICATED, Assert.ThrowsAny<BaseException>(() => cultures.Create(new List<CultureFieldRelationship> { sameId }, Company)).ErrorCode);

            var rates = new ExchangeRateClient(Auth, Local.Local);
            ExchangeRate rate = rates.GenerateExchangeRateObject(), sameDay = rates.GenerateExchangeRateObject(), sameRateId = rates.GenerateExchangeRateObject();
            (sameDay.InstanceID, sameDay.BaseCurrencyEntityID, sameDay.CurrencyEntityID, sameDay.Date) = (rate.InstanceID, rate.BaseCurrencyEntityID, rate.CurrencyEntityID, rate.Date);
            // Copies only the ID, so the second rejection comes from the ID check.
            sameRateId.ID = rate.ID;
            rates.Create(new List<ExchangeRate> { rate }, Company);
            Assert.Equal(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_DUPLICATE_CONCEPTUAL_KEY, Assert.ThrowsAny<BaseException>(() => rates.Create(new List<ExchangeRate> { sameDay }, Company)).ErrorCode);
            Assert.Equal(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_DUPLICATE_ID, Assert.ThrowsAny<BaseException>(() => rates.Create(new List<ExchangeRate> { sameRateId }, Company)).ErrorCode);
        }
    }
}
