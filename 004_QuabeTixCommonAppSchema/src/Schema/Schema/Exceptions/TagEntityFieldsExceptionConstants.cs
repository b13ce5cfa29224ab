/*
 * Holds the messages and numeric codes (1101–1106) for the tag entity field rules that
 * TagEntityFieldsExceptionFactory registers. They are public static fields, not const, so they are
 * read at run time. They cannot appear where a constant is required, such as a switch case label
 * or an attribute argument.
 */
namespace QuabeTix.CommonApp.Schema
{
    public class TagEntityFieldsExceptionConstants
    {
        public static string MSG_ERROR_TAG_ENTITY_FIELDS_ID = "El identificador es obligatorio.";
        public static string MSG_ERROR_TAG_ENTITY_FIELDS_USER = "El usuario es obligatorio.";
        public static string MSG_ERROR_TAG_ENTITY_FIELDS_COMPANY = "La compañia es obligatoria.";
        public static string MSG_ERROR_TAG_ENTITY_FIELDS_TAG_ID = "El identificador de la etiqueta es obligatorio.";
        public static string MSG_ERROR_TAG_ENTITY_FIELDS_NAME = "El nombre del campo es obligatorio.";
        public static string MSG_ERROR_TAG_ENTITY_FIELDS_VALUE = "El valor del campo es obligatorio.";

        public static int CODE_ERROR_TAG_ENTITY_FIELDS_ID = 1101;
        public static int CODE_ERROR_TAG_ENTITY_FIELDS_USER = 1102;
        public static int CODE_ERROR_TAG_ENTITY_FIELDS_COMPANY = 1103;
        public static int CODE_ERROR_TAG_ENTITY_FIELDS_TAG_ID = 1104;
        public static int CODE_ERROR_TAG_ENTITY_FIELDS_NAME = 1105;
        public static int CODE_ERROR_TAG_ENTITY_FIELDS_VALUE = 1106;
    }
}
