/*
 * Runs blob export operations in-process. Each method builds a new BlobExportManager from the
 * connection string it receives and hands the rest of its arguments to it, so no manager or
 * connection is kept between calls.
 */
namespace QuabeTix.CommonEntities.Client
{
    using QuabeTix.CommonEntities.Core;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class BlobExportClientLocal : IBlobExportClient
    {
        /// <summary>
        /// The authorization header is accepted but not stored; the operations rely only on the
        /// connection string passed to each call.
        /// </summary>
        public BlobExportClientLocal(string authorizationHeader)
        {

        }

        public void Delete(string connectionString, string Filename, Guid CollectionID)
        {
            var manager = new BlobExportManager(connectionString);
            manager.Delete(Filename, CollectionID);
        }


        public async Task<byte[]> DownloadAsync(string connectionString, string Filename, Guid CollectionID)
        {
            BlobExportManager manager = new BlobExportManager(connectionString);
            // Download is awaited here, so the manager stays referenced until the bytes are
            // returned.
            return await manager.Download(Filename, CollectionID);
        }


        public string Upload(string connectionString, byte[] bytes, Guid CollectionID, string Filename)
        {
            var manager = new BlobExportManager(connectionString);
            return manager.Upload(bytes, CollectionID, Filename);
        }


        public string UploadByList<T>(string connectionString, IList<T> list, string containerName, string filename)
        {
            var manager = new BlobExportManager(connectionString);
            return manager.UploadByList(list, containerName, filename);
        }
    }
}
