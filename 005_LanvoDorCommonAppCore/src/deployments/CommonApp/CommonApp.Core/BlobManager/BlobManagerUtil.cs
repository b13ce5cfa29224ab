/*
 * Wraps one Azure blob container for uploading and downloading documents as byte arrays. The
 * static constructor reads the storage connection string once per process from the
 * DocumentsConnection setting. Each instance then resolves its container and, before any upload or
 * download, either creates it or rejects it when its Active metadata is "0". Blocking waits turn
 * the storage client's async calls into synchronous ones. Failures are rethrown as plain
 * exceptions whose message starts with a numeric code from the constants below.
 */
using System;

using System.IO;
using LanvoDor.Common.Config;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage;
using System.Threading.Tasks;

namespace LanvoDor.CommonApp.Core
{
    public class BlobManagerUtil
    {
        #region attributes

        private CloudBlobContainer Container;
        /// <summary>
        /// Static, so every instance uses the same connection string set by the static constructor.
        /// </summary>
        private static string documentsConnection { get; set; }
        #endregion

        #region Constants
        /// <summary>
        /// Metadata key written on each uploaded blob and read on the container; ACTIVE_VALUE and
        /// INACTIVE_VALUE are its two values.
        /// </summary>
        public const string ACTIVE = "Active";
        public const string ACTIVE_VALUE = "1";
        public const string INACTIVE_VALUE = "0";

        //MSGS
        public const string MSG_ERROR_DELETEFILE = "El archivo solicitado no se encuentra o ha sido eliminado. Archivo :";
        public const string MSG_ERROR_DELETEFILES = "Uno o varios archivos que intenta eliminar no existen.";
        public const string MSG_ERROR_DELETECONTAINER = "El contenedor solicitado no se encuentra o ha sido eliminado.";
        public const string MSG_ERROR_CREATECONTAINER = "Error al crear el contenedor, el contenedor ya existe.";


        //CONSTANTES DE CODIGOS DE ERROR
        public const int ERROR_CODE_UPLOAD_FILE = 501;
        public const int ERROR_CODE_DOWLOAD_FILE = 502;
        public const int ERROR_CODE_DELETE_FILE = 503;
        public const int ERROR_CODE_DELETE_ALLFILES = 504;
        public const int ERROR_CODE_DELETE_CONTAINER = 505;
        public const int ERROR_CODE_ACTIVE_CONTAINER_DELETE = 506;
        public const int ERROR_CODE_GET_CONTAINER_METADATA = 507;
        public const int ERROR_CODE_CONTAINER_DELETE = 508;
       public const int ERROR_CODE_CONTAINER_VALID_TO_USE = 509;
        #endregion

        #region Constructor

        static BlobManagerUtil()
        {
            documentsConnection = ConfigManager.GetValue("DocumentsConnection");
        }

        /// <summary>
        /// Creacion de instancia de manejador de blob de almacenamiento
        /// </summary>
        /// <param name="containerID">nombre de contenedor</param>
        public BlobManagerUtil(string containerID)
        {

            // Parse the connection string for the storage account.
            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(documentsConnection);

            CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();

            // Lowercased because Azure blob container names must be lower case, so "Docs" and
            // "docs" address the same container.
            Container = blobClient.GetContainerReference(containerID.ToLower());

            ContainerValidToUse();

        }

        #endregion
        #region Methods

        /// <summary>
        /// validar que se pueda utilizar el contenedor, si se crea o no
        /// </summary>
        private void ContainerValidToUse()
        {
            try
            {

                // Blocking on the async call; its faults surface as AggregateException, which the
                // catch below wraps again.
                var exist = Container.ExistsAsync().Result;

                if (exist)
                {
                    // Container metadata is only populated after fetching attributes, so the
                    // Active lookup needs this call first.
                    Container.FetchAttributesAsync().Wait();
                    if (Container.Metadata.ContainsKey(ACTIVE))
                    {
                        if (Container.Metadata[ACTIVE].Equals(INACTIVE_VALUE))
                        {
                           throw new System.Exception(ERROR_CODE_CONTAINER_DELETE + MSG_ERROR_DELETECONTAINER);
                        }

                    }
                }
                else
                {
                    Container.CreateIfNotExistsAsync().Wait();
                }


            }
            catch (Exception ex)
            {
                // Every failure, including the inactive-container one thrown above, leaves here
                // prefixed with 509, with the original as inner exception.
                throw new System.Exception(ERROR_CODE_CONTAINER_VALID_TO_USE + ex.ToString(), ex);
            }
        }

        public string Upload(string FileName, byte[] FileData)
        {
            try
            {
                var blockBlob = Container.GetBlockBlobReference(FileName);
                // Set before the upload so the blob is stored already marked active.
                blockBlob.Metadata.Add(ACTIVE, ACTIVE_VALUE);
                var stream = new MemoryStream(FileData);
                
                blockBlob.UploadFromStreamAsync(stream).Wait();
                stream.Close();

               
                // Returns only the path part of the blob URI, container and blob name, without
                // scheme or host.
                return blockBlob.Uri.AbsolutePath.ToString();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ERROR_CODE_UPLOAD_FILE + ex.ToString(), ex);
            }
        }

        public byte[] Download(string FileName)
        {

            var blockBlob = Container.GetBlockBlobReference(FileName);
            // A missing blob throws with 502, the delete message and the file name concatenated
            // into one message.
            var task = Task.Run(() => blockBlob.ExistsAsync());
            task.Wait();
            if (task.Result)
            {
                var outstream = new MemoryStream();
                blockBlob.DownloadToStreamAsync(outstream).Wait();

                return outstream.ToArray();
            }
            else
                throw new System.Exception(ERROR_CODE_DOWLOAD_FILE + MSG_ERROR_DELETEFILE + FileName);
        }

        #endregion





    }
}
