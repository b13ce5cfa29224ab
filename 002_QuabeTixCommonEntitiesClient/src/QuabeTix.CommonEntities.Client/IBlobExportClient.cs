/*
 * Declares upload, async download and delete of byte content keyed by a collection Guid and file
 * name, plus upload of a generic list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuabeTix.CommonEntities.Client
{
    public interface IBlobExportClient
    {
        string Upload(string connectionString, byte[] bytes, Guid CollectionID, string Filename);
        /// <summary>
        /// Filename comes before CollectionID here, the reverse of the order Upload uses.
        /// </summary>
        Task<byte[]> DownloadAsync(string connectionString, string Filename, Guid CollectionID);
        void Delete(string connectionString, string Filename, Guid CollectionID);
        string UploadByList<T>(string connectionString, IList<T> list, string containerName, string filename);
    }
}
