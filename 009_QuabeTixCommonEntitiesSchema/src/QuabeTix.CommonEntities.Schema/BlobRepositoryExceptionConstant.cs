/*
 * Message texts and numeric error codes for file storage failures, held as compile-time constants.
 */
namespace QuabeTix.CommonEntities.Schema
{
    public class BlobRepositoryExceptionConstant
    {
        public const string MSG_ERROR_FILE_NOTEXIST = "No se encuentra el archivo solicitado.";
        public const string MSG_ERROR_CONTAINER_NOTEXIST = "La empresa no se encuentra registrada.";
        public const string MSG_ERROR_FILE_NOT_SUPPORTED = "El archivo no es un tipo soportado.";


        /// <summary>
        /// Because these are const, their values are copied into every assembly that uses them, so
        /// a change needs those assemblies rebuilt.
        /// </summary>
        public const int CODE_ERROR_FILE_NOTEXIST = 11003;
        public const int CODE_ERROR_CONTAINER_NOTEXIST = 11004;
        public const int CODE_ERROR_BLOB_ERROR = 11005;
        public const int CODE_ERROR_FILE_NOTS_SUPPORTEDL = 11006;

    }
}
