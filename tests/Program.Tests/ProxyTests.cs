// The 002 and 008 facades with ClientAdapter.Proxy, against stubs/PlatformServices on 127.0.0.1, which reads each
// posted *Params with the framework's JsonSerializer and runs it through the Local adapter (or the service's manager).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using LanvoDor.PlatformServices;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using Xunit;
using Remote = QuabeTix.CommonEntities.Client.ClientConfiguration.ClientAdapter;

namespace Program.Tests
{
    /// <summary>stubs/PlatformServices, started on a free 127.0.0.1 port with the given settings: its URL.</summary>
    internal static class PlatformStandIn
    {
        internal static string Start(params string[] settings)
        {
            // The appended "--urls" binds port 0, so the operating system picks a free port; the
            // bound address is then read back from Urls rather than from the settings.
            var platform = PlatformServicesHost.Build(settings.Append("--urls=http://127.0.0.1:0").ToArray());
            // Blocks until the host has started, so the URL returned below is served before any
            // test posts to it.
            platform.StartAsync().Wait();
            // The trailing slash lets callers append a service path such as "ZipPostal/" by plain
            // concatenation.
            return platform.Urls.First() + "/";
        }
    }

    public class ProxyTests
    {
        /// <summary>
        /// Passed unchanged to every client these tests build.
        /// </summary>
        private const string Auth = "Bearer token";

        static ProxyTests()
        {
            string uri = PlatformStandIn.Start();
            Environment.SetEnvironmentVariable("ZipPostalService", uri + "ZipPostal/");
            Environment.SetEnvironmentVariable("AddressService", uri + "Address/");
            // The two settings set after this call replace any value that constructor gives them.
            RuntimeHelpers.RunClassConstructor(typeof(CommonAppTagsConfigTests).TypeHandle); // the entity services' settings
            Environment.SetEnvironmentVariable("TagRelationshipsService", uri + "TagRelationships/");
            Environment.SetEnvironmentVariable("SupplierListService", uri + "Supplier/");
        }

        [Fact]
        public void ZipCodesThroughTheProxy_ByPredicateAndByID()
        {
            string state = "JAL";
            var zips = new ZipPostalClient(Auth, Remote.Proxy);

            List<ZipPostal> found = zips.Get(z => z.CodeState == state && z.CodeDelegation == "039", Guid.Empty).ZipPostal;

            Assert.Equal("44100", Assert.Single(found).ZipCode);
            Assert.Equal("NLE", zips.GetByID("64000").CodeState);
        }

        [Fact]
        public void AddressCreatedThenReadThroughTheProxy()
        {
            // A static constructor runs at most once, so calling this from several tests is
            // harmless.
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle); // the storage setting
            var addresses = new BaseAddressClient(Auth);
            var address = new BaseAddress { ID = Guid.NewGuid(), company = Guid.NewGuid(), InstanceId = Guid.NewGuid(), ZipCode = "44100", State = "JAL" };

            addresses.Create(new CreateAddressParams { Address = new List<BaseAddress> { address }, IdentityWorkID = address.company });

            // The IDs are held in an array so the predicate filters through Contains.
            Guid[] ids = { address.ID };
            // The read uses the same company as the create, so the new address is the only match.
            Assert.Equal("44100", Assert.Single(addresses.Get(a => ids.Contains(a.ID), address.company).Address).ZipCode);
        }

        [Fact]
        public void AccountRelatedWithANewTagThenReadThroughTheProxy()
        {
            // Fresh company and instance IDs keep tags from other runs out of the lookup below.
            Guid company = Guid.NewGuid(), instance = Guid.NewGuid();
            var relations = new TagRelationshipsClient(Auth, QuabeTix.CommonApp.Client.ClientConfiguration.ClientAdapter.Proxy);
            // The "N" format gives 32 hex digits with no hyphens, so each run's tag name is new.
            string name = "Remota " + Guid.NewGuid().ToString("N");

            relations.CreateWithTag(new List<TagRelationWithTagClientData> { new TagRelationWithTagClientData { TagName = name, Description = "Bancos",
                ToRelate = new List<ITagRelation> { new TagRelationImpl(CommonAppTagsConfigTests.Account, "Bancos", CommonAppTagsConfigTests.AccountType) } } },
                company, instance);

            Assert.Equal(name, Assert.Single(relations.GetTagByExternalId(CommonAppTagsConfigTests.Account, company, instance).Tags).Name);
        }

        [Fact]
        public void SupplierCreatedIfNotExistsThroughTheProxy_AKnownOneIsGivenBack()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle); // the storage setting
            Guid company = Guid.NewGuid();
            var suppliers = new SupplierClient(Auth);
            Supplier supplier = suppliers.GenerateSupplierListObject(company);
            Assert.True(suppliers.CreateIfNotExists(supplier, supplier.InstanceID, company).Created);
            // A second generated supplier, given the first one's RFC and Name below, so the next
            // call should find the first supplier instead of creating one.
            Supplier again = suppliers.GenerateSupplierListObject(company);
            (again.RFC, again.Name) = (supplier.RFC, supplier.Name);

            CreateIfNotExistsSupplierResult known = suppliers.CreateIfNotExists(again, supplier.InstanceID, company);

            Assert.False(known.Created);
            Assert.Equal(supplier.ID, known.ExistingSupplier.ID);
        }

        [Fact]
        public void UnsetServiceSetting_RefusesTheCall()
        {
            // The static constructor sets no setting for the state client, so building the request
            // URI fails before any call is sent.
            Assert.Throws<UriFormatException>(() => new StateClient(Auth, Remote.Proxy).GetByID("JAL"));
        }
    }
}
