/*
 * Forwards every blob export operation to an adapter picked once in the constructor, so callers
 * use one type wherever the work actually runs. Each method passes its arguments through unchanged
 * and returns the adapter's result.
 */
namespace QuabeTix.CommonEntities.Client
{
    using QuabeTix.CommonEntities.Core;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class BlobExportClient : IBlobExportClient
    {

        /// <summary>
        /// Cliente Adapter
        /// </summary>
        private IBlobExportClient clientAdapter = null;

        /// <summary>
        /// Constructor de clase
        /// </summary>
        public BlobExportClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The factory chooses the implementation from this class's type, the header and the
            // adapter kind, which defaults to Local when the caller gives none.
            clientAdapter = ClientAdapterFactory.GetInstance<IBlobExportClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        public void Delete(string connectionString, string Filename, Guid CollectionID)
        {
            clientAdapter.Delete(connectionString, Filename, CollectionID);
        }


        public async Task<byte[]> DownloadAsync(string connectionString, string Filename, Guid CollectionID)
        {
            // Awaits the adapter's task, so its exceptions surface to the caller of this method.
            return await clientAdapter.DownloadAsync(connectionString, Filename, CollectionID);
        }


        public string Upload(string connectionString, byte[] bytes, Guid CollectionID, string Filename)
        {
            return clientAdapter.Upload(connectionString, bytes, CollectionID, Filename);
        }


        public string UploadByList<T>(string connectionString, IList<T> list, string containerName, string filename)
        {
            return clientAdapter.UploadByList(connectionString, list, containerName, filename);
        }
    }
}
