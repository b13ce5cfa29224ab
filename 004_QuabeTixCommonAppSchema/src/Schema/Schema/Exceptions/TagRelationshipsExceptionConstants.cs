/*
 * Holds the tag relationship error messages and their numeric codes 4001–4016 as public static
 * fields. Messages and codes are declared in the same order and pair one to one by name. Several
 * messages are composite format strings with numbered placeholders. Some embed newline escapes, so
 * the formatted text spans lines.
 */
namespace QuabeTix.CommonApp.Schema
{
    public class TagRelationshipsExceptionConstants
    {

        public static string MSG_ERROR_TAG_RELATIONSHIP_ID = "El identificador de la relación  es obligatorio.";
        /// <summary>
        /// Takes two arguments: {0} is the relationship type, and {1} is the identifiers, which
        /// start on a new line after the newline escape.
        /// </summary>
        public static string MSG_ERROR_TAG_RELATIONSHIP_EXTERNALID_NOT_FOUNDED = "No se encontraron para el tipo:{0} los siguientes identificadores a relacionar:\n{1}";
        public static string MSG_ERROR_TAG_RELATIONSHIP_SOURCEID_NOT_FOUNDED = "No se encontraron los siguientes identificadores de etiquetas:\n{0}";
        /// <summary>
        /// {0} takes the tag identifier and {1} the external identifiers. For example, tag 7 with
        /// externals 12 and 15 reads "TagId: 7, externalIds: 12, 15" on the second line.
        /// </summary>
        public static string MSG_ERROR_TAG_RELATIONSHIP_IDS_NOT_FOUNDED = "Las relaciones a eliminar no existen:\nTagId: {0}, externalIds: {1}";
        public static string MSG_ERROR_TAG_RELATIONSHIP_TAG_ID = "El identificador de la etiqueta es obligatorio.";
        public static string MSG_ERROR_TAG_RELATIONSHIP_EXTERNAL_ID = "El identificador de la entidad a relacionar es obligatoria.";
        public static string MSG_ERROR_TAG_RELATIONSHIP_TYPE_ID = "El identificador del tipo de relación es obligatorio.";
        public static string MSG_ERROR_TAG_RELATIONSHIP_INSTANCEID = "El identificador de la instancia es obligatorio.";
        public static string MSG_ERROR_TAG_RELATIONSHIP_COMPANY = "El identificador de la empresa es obligatorio.";
        public static string MSG_ERROR_TAG_RELATIONSHIP_USER = "El usuario es obligatorio.";
        /// <summary>
        /// {0} lists the duplicated keys. The message states that the combination of TagID,
        /// ExternalID and TypeEntityID must be unique.
        /// </summary>
        public static string MSG_ERROR_TAG_RELATIONSHIP_DUPLICATED_RELATION = "La llave para la relación(TagID, ExternalID, TypeEntityID) debe ser única, duplicados:{0}";
        /// <summary>
        /// Takes three arguments in order: {0} is the service, {1} the entity type, and {2} the
        /// underlying error message, which goes on its own line.
        /// </summary>
        public static string MSG_ERROR_TAG_RELATIONSHIP_CALL_SERVICE_FAILURE = "Error al llamar al servicio {0} para tipo de entidad {1}.\nMensaje: {2}";
        public static string MSG_ERROR_TAG_RELATIONSHIP_UKNOWN_TYPE_ID = "Los tipos de relación {0} no son válidos para usarse con tgas";
        public static string MSG_ERROR_TAG_RELATIONSHIP_TYPE_ID_INFORMATION = "Ocurrío un error al intentar obtener información de los tipos de relación";
        /// <summary>
        /// {0} names the relationship type whose services failed authentication.
        /// </summary>
        public static string MSG_ERROR_TAG_RELATIONSHIP_SERVICE_TOKEN = "Ocurrío un error al autenticarse con los servicios del tipo de relación: {0}";
        /// <summary>
        /// Plain text with no placeholder, paired with 4016, the highest code in this class.
        /// </summary>
        public static string MSG_ERROR_TAG_RELATIONSHIP_TAG_LIST_NULL = "La lista de tags a relacionar  no puede ser nula";



        public static int CODE_ERROR_TAG_RELATIONSHIP_ID = 4001;
        public static int CODE_ERROR_TAG_RELATIONSHIP_EXTERNALID_NOT_FOUNDED = 4002;
        public static int CODE_ERROR_TAG_RELATIONSHIP_SOURCEID_NOT_FOUNDED = 4003;
        public static int CODE_ERROR_TAG_RELATIONSHIP_IDS_NOT_FOUNDED = 4004;
        public static int CODE_ERROR_TAG_RELATIONSHIP_TAG_ID = 4005;
        public static int CODE_ERROR_TAG_RELATIONSHIP_EXTERNAL_ID = 4006;
        public static int CODE_ERROR_TAG_RELATIONSHIP_TYPE_ID = 4007;
        public static int CODE_ERROR_TAG_RELATIONSHIP_INSTANCEID = 4008;
        public static int CODE_ERROR_TAG_RELATIONSHIP_COMPANY = 4009;
        public static int CODE_ERROR_TAG_RELATIONSHIP_USER = 4010;
        public static int CODE_ERROR_TAG_RELATIONSHIP_DUPLICATED_RELATION = 4011;
        public static int CODE_ERROR_TAG_RELATIONSHIP_CALL_SERVICE_FAILURE = 4012;
        public static int CODE_ERROR_TAG_RELATIONSHIP_UKNOWN_TYPE_ID = 4013;
        public static int CODE_ERROR_TAG_RELATIONSHIP_TYPE_ID_INFORMATION = 4014;
        public static int CODE_ERROR_TAG_RELATIONSHIP_SERVICE_TOKEN = 4015;
        public static int CODE_ERROR_TAG_RELATIONSHIP_TAG_LIST_NULL = 4016;

    }
}
