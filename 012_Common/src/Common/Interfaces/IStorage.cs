using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuabeTix.CommonEntities.Core
{
    /// <summary>
    /// File storage contract where each file is addressed by a collection ID plus a file name.
    /// </summary>
    public interface IStorageRepository
    {
        /// <summary>
        /// Subir array de bytes de documento
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="collectionID"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        string Upload(byte[] bytes, Guid collectionID, string fileName);

        /// <summary>
        /// Descargar archivo dado el nombre de archivo en contenedor especifico
        /// </summary>
        /// <param name="filename">Nombre del documento 'nombreDelArchivo.json' o 'nombreDelArchivo.pdf'</param>
        /// <param name="collectionID">Id del contenedor</param>
        /// <returns>Retorna la respuesta del servidor en Array de bytes</returns>
        Task<byte[]> Download(string filename, Guid collectionID);

        /// <summary>
        /// This is synchronous, unlike Download. The file is identified by the same name and
        /// collection pair.
        /// </summary>
        void Delete(string filename, Guid collectionID);

        /// <summary>
        /// Metodo para decidir Insert o Update de Lista de elemnetos;
        /// </summary>
        /// <param name="list"></param>
        /// <param name="containerName"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        string UploadByList<T>(IList<T> list, string containerName, string filename);
    }

    /// <summary>
    /// Explicit values start at 1, so an uninitialised value (0) matches none of these members.
    /// </summary>
    public enum StorageRepositoryType
    {
        BlobRepository = 1,
        FileSystemRepository = 2,
        SQLRepository = 3

    }
}
