/*
 * Uploads preinstalled account catalog JSON files to an Azure blob container named in
 * configuration. The files are read from AccountCatalog/PreinstalledCatalogs beside the executing
 * assembly. Initializaer must run first to fill the file list; otherwise
 * UploadPresinatlledCatalogs loops over a null array and throws NullReferenceException. Uploads
 * run one file at a time, and each waits for completion before the next file is opened.
 */
using System;
using System.IO;
using System.Reflection;
using LanvoDor.Common.Config;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace QuabeTix.CommonEntities.BaseLine.AccountCatalog
{
    public class AccountCatalogBlobUpload
    {
        public static string AssemblyDirectory
        {
            get
            {
                // CodeBase is a file URI, and UriBuilder.Path keeps it escaped; UnescapeDataString
                // restores characters such as spaces (%20) so the directory path matches the disk.
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        /// <summary>
        /// Null until Initializaer runs.
        /// </summary>
        private string[] blobFileNames;

        public void Initializaer()
        {
            blobFileNames = new string[] {
                "FiscalAccountCatalog.json",
                "JorunalEntryType.json"
            };
        }

        public void UploadPresinatlledCatalogs()
        {
            // Both the storage connection string and the container name come from configuration.
            string blobConnectionString = ConfigManager.GetValue("AccountigDefaultDataConnectionString");
            string defaultDataContainer = ConfigManager.GetValue("PreinstalledCatalogComponent");

            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(blobConnectionString);
            CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();

            foreach (var file in blobFileNames)
            {
                // This only builds a local reference and does not create the container, so the
                // container named in configuration must already exist. The same container is used
                // for every file.
                CloudBlobContainer container = blobClient.GetContainerReference(defaultDataContainer);
                CloudBlockBlob blockBlob = container.GetBlockBlobReference(file);

                using (var fileStream = File.OpenRead(Path.Combine(AssemblyDirectory, "AccountCatalog", "PreinstalledCatalogs", file)))
                {
                    // Wait blocks until the upload ends, and any failure surfaces as an
                    // AggregateException. Waiting inside the using keeps the file stream open
                    // until the upload is done.
                    blockBlob.UploadFromStreamAsync(fileStream).Wait();
                }
            }
        }
    }
}
