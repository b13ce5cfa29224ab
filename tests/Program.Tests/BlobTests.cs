// The blob export and the report templates' files through the 002 clients, and 012's policy baseline and default data,
// on Azurite (the stand-in for Azure Blob storage).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ClosedXML.Excel;
using LanvoDor.Common.Library.Public;
using LanvoDor.CommonEntities.Core;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using QuabeTix.CommonEntities.BaseLine;
using QuabeTix.CommonEntities.BaseLine.AccountCatalog;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using Xunit;
using Local = QuabeTix.CommonEntities.Client.ClientConfiguration.ClientAdapter;

namespace Program.Tests
{
    /// <summary>Azurite's blob service (installed by .ci/run in tests/.azurite) on 127.0.0.1, a free port and a temporary folder.</summary>
    public sealed class Azurite : IDisposable
    {
        /// <summary>
        /// The Azurite node process, kept so that Dispose can kill it.
        /// </summary>
        private readonly Process process;
        /// <summary>
        /// Made when the fixture is built and passed to Azurite as its --location, then deleted
        /// with all its contents on Dispose, so each fixture starts from an empty store.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("azurite-").FullName;

        /// <summary>
        /// Built from the endpoint line that Azurite prints; the tests pass it to every client call
        /// and to CloudStorageAccount.Parse.
        /// </summary>
        public string ConnectionString { get; }

        /// <summary>
        /// Through IClassFixture, xUnit builds one instance for all tests of BlobTests, so one
        /// Azurite process serves the whole class.
        /// </summary>
        public Azurite()
        {
            // AppContext.BaseDirectory is the build output folder, and four levels up is taken as
            // the tests folder that holds .azurite. With the usual
            // tests/Program.Tests/bin/<configuration>/<framework>/ layout, the first ".." gives
            // bin/<configuration>, then bin, then Program.Tests, then tests.
            string tests = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
            // Port 0 lets the system pick a free port. The real port is known only from Azurite's
            // output, which is why standard output is redirected.
            process = Process.Start(new ProcessStartInfo(Path.Combine(tests, ".azurite/node_modules/.bin/azurite-blob"),
                $"--blobHost 127.0.0.1 --blobPort 0 --location \"{folder}\" --silent --disableTelemetry") { RedirectStandardOutput = true });
            string line;
            // Reads and discards lines until one contains the listening URL; that line is left in
            // line for the connection string below.
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("listens on http://")) { }
            ConnectionString = "DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;BlobEndpoint="
                + line.Substring(line.IndexOf("http://")) + "/devstoreaccount1;";
            // Set for the whole process, so code that takes its storage from
            // ReportFileStorageBlobConnectionString reaches this Azurite as well.
            Environment.SetEnvironmentVariable("ReportFileStorageBlobConnectionString", ConnectionString);
        }

        public void Dispose()
        {
            // Kills the whole process tree and waits for it to exit, so the folder is no longer in
            // use when it is deleted.
            process.Kill(true);
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    public class BlobTests : IClassFixture<Azurite>
    {
        private readonly string connectionString;
        /// <summary>
        /// One client shared by the tests; the connection string goes with each call rather than to
        /// the constructor.
        /// </summary>
        private readonly BlobExportClient blobs = new BlobExportClient("", Local.Local);

        public BlobTests(Azurite azurite)
        {
            connectionString = azurite.ConnectionString;
            // Runs CommonEntitiesTests' static constructor now, whichever test class starts first,
            // so its settings exist before any manager is used.
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle); // its storage setting and schema
        }

        [Fact]
        public async Task UploadedBytesDownloadedBack()
        {
            // A new Guid per test keeps each test's blobs apart, because every file name is paired
            // with this id.
            Guid company = Guid.NewGuid();
            byte[] bytes = { 1, 2, 3, 250 };
            // Upload returns a URL; the test only checks that it carries a shared access signature
            // (the sig= query parameter).
            Assert.Contains("sig=", blobs.Upload(connectionString, bytes, company, "a.bin"));
            Assert.Equal(bytes, await blobs.DownloadAsync(connectionString, "a.bin", company));
        }

        [Fact]
        public async Task ListUploadedAsExcelSheet()
        {
            Guid container = Guid.NewGuid();
            var list = new[] { new { Code = "002", Description = "IVA" } }.ToList();
            // UploadByList takes the container as a string, while DownloadAsync takes a Guid;
            // container.ToString() gives the same id in both.
            blobs.UploadByList(connectionString, list, container.ToString(), "taxes.xlsx");

            using (var book = new XLWorkbook(new MemoryStream(await blobs.DownloadAsync(connectionString, "taxes.xlsx", container))))
            {
                IXLWorksheet sheet = book.Worksheet("sheet1");
                // The column is found by its header text in row 1, so the test does not depend on
                // where the Code property lands among the columns.
                int code = sheet.Row(1).CellsUsed().First(c => c.GetString() == "Code").Address.ColumnNumber;
                // Row 2 is the first data row; "002" must come back as text, with its leading
                // zeros kept.
                Assert.Equal("002", sheet.Cell(2, code).GetString());
            }
        }

        [Fact]
        public async Task DeletedThenDownloadFindsNothing()
        {
            Guid company = Guid.NewGuid();
            blobs.Upload(connectionString, new byte[] { 7 }, company, "a.bin");
            blobs.Delete(connectionString, "a.bin", company);
            var missing = await Assert.ThrowsAsync<BlobRepositoryException>(() => blobs.DownloadAsync(connectionString, "a.bin", company));
            // Expected ErrorCode when the blob no longer exists.
            Assert.Equal(11003, missing.ErrorCode);
        }

        [Fact]
        public void ReportTemplateCreatedWithItsFile_ReadBackWithTheFileAndByName()
        {
            Guid application = Guid.NewGuid();
            // The random Guid suffix keeps Name unique in the shared store, since the template is
            // later looked up by name.
            var template = new ReportTemplate { ID = Guid.NewGuid(), Name = "Poliza-" + Guid.NewGuid(), DataOrigin = "MainSelector", Active = true, Timestamp = DateTime.UtcNow };
            byte[] file = { 60, 83, 116, 105 };
            using (var manager = ReportTemplateManager.CreateInstance)
                manager.Create(new List<ReportTemplate> { template });
            // The file goes into the application's container, named after the template ID plus
            // ".mrt"; GetByds is expected to find it under that name.
            new BlobRepository().Upload(file, application, template.ID + ".mrt");

            var client = new ReportTemplateClient("", Local.Local);
            // With true, the template comes back with FileContent equal to the uploaded bytes; the
            // look-up by name with false checks only the ID.
            Assert.Equal(file, client.GetByds(new List<Guid> { template.ID }, application, true).ReportTemplates.Single().FileContent);
            Assert.Equal(template.ID, client.GetByNames(new List<string> { template.Name }, application, false).ReportTemplates.Single().ID);
        }

        [Fact]
        public void PolicyFilePublished_UTRunOnTheInvalidObject_PreinstalledCatalogsUploaded()
        {
            // Both containers are created first, because the code under test writes into them by
            // name.
            CloudBlobClient storage = CloudStorageAccount.Parse(connectionString).CreateCloudBlobClient();
            foreach (string container in new[] { "policies", "defaultdata" })
                storage.GetContainerReference(container).CreateIfNotExistsAsync().Wait();
            Environment.SetEnvironmentVariable("PolicyConnectionString", connectionString);
            Environment.SetEnvironmentVariable("PolicyComponent", "policies");
            Environment.SetEnvironmentVariable("AccountigDefaultDataConnectionString", connectionString);
            Environment.SetEnvironmentVariable("PreinstalledCatalogComponent", "defaultdata");

            // Publishes the currency policy file as <CurrencyPolicies>.xml; the check only looks
            // for the currency code's CodeStructure value in its text.
            new CurrencyEntityPolocies().CreateCurrencyEntityPolicies();
            string published = storage.GetContainerReference("policies").GetBlockBlobReference(CurrencyPolicyConstants.CurrencyPolicies + ".xml").DownloadTextAsync().Result;
            Assert.Contains(CurrencyPolicyConstants.CurrencyCode.CodeStructure.ToString(), published);

            // The UT method reports through the console. Console.Out is swapped for a StringWriter
            // and restored in finally even if the method throws, so later output is not captured.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { new CurrencyConfigPolicies().UTCurrencyConfigNoValidPolicies(); } finally { Console.SetOut(console); }
            // The expected error count printed for the invalid object.
            Assert.Contains("UTCurrencyConfigNoValidPolicies Configuration errors: 8", output.ToString());

            var upload = new AccountCatalogBlobUpload();
            // The upload object is initialized before the catalogs are uploaded to the defaultdata
            // container.
            upload.Initializaer();
            upload.UploadPresinatlledCatalogs();
            CloudBlobContainer defaultData = storage.GetContainerReference("defaultdata");
            // Deserializes the fiscal account catalog JSON and looks for one known account code;
            // the journal entry type blob is only checked for existence.
            Assert.Contains(defaultData.GetBlockBlobReference("FiscalAccountCatalog.json").DownloadTextAsync().Result.DeserializeObject<List<FiscalAcountingAccount>>(), a => a.Code == "102.01");
            Assert.True(defaultData.GetBlockBlobReference("JorunalEntryType.json").ExistsAsync().Result);
        }
    }
}
