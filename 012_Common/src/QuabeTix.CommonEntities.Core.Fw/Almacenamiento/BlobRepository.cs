/*
 * Stores and fetches files as Azure block blobs, using one container per collection GUID and a
 * connection string read from configuration in the constructor. Delete and Download first check
 * that the container exists and then that the blob exists, blocking on the async existence calls.
 * They report failures through ManagerException with numeric codes. Upload creates the container
 * if needed and returns the blob's primary URI. UploadByList hands its work to BlobExportManager
 * with the same connection setting.
 */
using System;
using System.Threading.Tasks;
using LanvoDor.Common.Config;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace QuabeTix.CommonEntities.Core
{
    public class BlobRepository : IStorageRepository
    {
        private CloudBlobClient blobClient;
        private CloudStorageAccount storageAccount;

        public BlobRepository()
        {
            // CloudStorageAccount.Parse throws on a malformed connection string, so construction
            // can fail before any blob call is made.
            storageAccount = CloudStorageAccount.Parse(ConfigManager.GetValue("ReportFileStorageBlobConnectionString"));
            blobClient = storageAccount.CreateCloudBlobClient();
        }

        public void Delete(string filename, Guid collectionID)
        {

            // The container name is the GUID's default string form, 36 lowercase hex digits and
            // hyphens, which meets Azure container naming rules.
            CloudBlobContainer container = blobClient.GetContainerReference(collectionID.ToString());

            if (container.ExistsAsync().Result)
            {

                var targetBlocKblob = container.GetBlockBlobReference(filename);
                var exists = targetBlocKblob.ExistsAsync().Result;
                if (exists)
                {
                    try
                    {
                        targetBlocKblob.DeleteAsync().Wait();
                        // A successful delete leaves here. A missing container or a missing blob
                        // both reach the 11004 call below.
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Storage errors during the delete are reported with code 11005, and the
                        // caught exception is passed along.
                        ManagerException.Throw<Exception, BlobRepositoryException>(System.Reflection.MethodInfo.GetCurrentMethod(), ex, 11005, summaryMessage: null);
                    }
                }
            }
            ManagerException.Throw<BlobRepositoryException>(System.Reflection.MethodBase.GetCurrentMethod(), "La empresa no se encuentra registrada.", 11004, summaryMessage: null);
        }


        public async Task<byte[]> Download(string filename, Guid collectionID) 
        {
            
            CloudBlobContainer container = blobClient.GetContainerReference(collectionID.ToString());


            if (container.ExistsAsync().Result)
            {
                try
                {
                     CloudBlockBlob blockBlob = container.GetBlockBlobReference(filename);
                    if (blockBlob.ExistsAsync().Result)
                    {
                        await blockBlob.FetchAttributesAsync();
                        // FetchAttributesAsync is needed so that Properties.Length holds the
                        // stored size before the buffer is allocated.
                        long fileByteLength = blockBlob.Properties.Length;

                        // The buffer is sized to exactly the blob length. For example, a 2048-byte
                        // blob gets a 2048-byte array, filled from offset 0.
                        byte[] fileContent = new byte[fileByteLength]  ;


                         await blockBlob.DownloadToByteArrayAsync(fileContent, 0);
                        return fileContent;

                    }

                }
                catch (Exception ex)
                {
                    ManagerException.Throw<Exception, BlobRepositoryException>(System.Reflection.MethodInfo.GetCurrentMethod(), ex, 11005, summaryMessage: null);

                }
            }
            ManagerException.Throw<BlobRepositoryException>(System.Reflection.MethodBase.GetCurrentMethod(), "No se encuentra el archivo solicitado.", 11003, summaryMessage: null);
            // The compiler requires a return here because it does not treat the Throw call as
            // ending the method.
            return null;
        }


        public string Upload(byte[] bytes, Guid collectionID, string fileName)
        {
            try
            {
                var container = blobClient.GetContainerReference(collectionID.ToString());

                // Creates the collection's container on first use, so Upload does not need it to
                // exist, unlike Delete and Download.
                container.CreateIfNotExistsAsync().Wait();

                var blob = container.GetBlockBlobReference(fileName);

                var existe = blob.ExistsAsync().Result;

                // Replaces any existing blob with the same name. A null bytes array throws inside
                // the try and is reported as 11005.
                blob.UploadFromByteArrayAsync(bytes, 0, bytes.Length).Wait();


                // The address returned is the blob's primary endpoint URI.
                return blob.StorageUri.PrimaryUri.ToString();

            }
            catch (Exception ex)
            {
                ManagerException.Throw<Exception, BlobRepositoryException>(System.Reflection.MethodInfo.GetCurrentMethod(), ex, 11005, summaryMessage: null);

            }

            return "";
        }

        public string UploadByList<T>(System.Collections.Generic.IList<T> list, string containerName, string filename)
        {
            // Builds a separate BlobExportManager on each call from the same setting. Here
            // containerName is a string from the caller, not a collection GUID.
            return new BlobExportManager(ConfigManager.GetValue("ReportFileStorageBlobConnectionString")).UploadByList(list, containerName, filename);
        }

    }
}
