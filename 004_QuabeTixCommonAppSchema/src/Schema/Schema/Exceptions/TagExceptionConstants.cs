/*
 * Holds the tag messages and numeric codes 1001–1012 as public static fields. TagExceptionFactory
 * uses the plain messages, while the last four messages are composite format strings that need
 * string.Format.
 */
namespace QuabeTix.CommonApp.Schema
{
    public class TagExceptionConstants
    {
        /// <summary>
        /// States the rules for a tag name: required, at most 50 characters, and no special
        /// characters. The field only words the rule and checks nothing.
        /// </summary>
        public static string MSG_ERROR_TAG_NAME = "El nombre es obligatorio máximo 50 caracteres y no debe contener caracteres especiales.";
        public static string MSG_ERROR_TAG_DESCRIPTION = "La descripción es obligatoria y máximo 100 caracteres.";
        public static string MSG_ERROR_TAG_DATE = "La fecha de creación es obligatoria.";
        public static string MSG_ERROR_TAG_ID = "El identificador es obligatorio.";
        public static string MSG_ERROR_TAG_COMPANY = "La compañia es obligatoria.";
        public static string MSG_ERROR_TAG_INSTANCE_ID = "La compañia (instancia) es obligatoria";
        public static string MSG_ERROR_TAG_USER = "El usuario es obligatorio.";
        /// <summary>
        /// {0} sits inside square brackets; for example, formatting with "Urgente, VIP" gives
        /// "...duplicados:[Urgente, VIP]". The next three messages follow the same pattern.
        /// </summary>
        public static string MSG_ERROR_TAG_DUPLICATED_NAME = "El nombre es único para cada etiqueta, duplicados:[{0}]";
        public static string MSG_ERROR_TAG_DELETE_HAS_RELATIONS = "La etiqueta no puedo eliminarse ya que está relacionado a otras entidades: [{0}]";
        public static string MSG_ERROR_TAG_DELETE_NO_EXISTS = "La etiqueta a eliminar no existe: [{0}]";
        public static string MSG_ERROR_TAG_UPDATE_NO_EXISTS = "La etiqueta a actualizar no existe: [{0}]";

        /// <summary>
        /// Codes pair with messages by name; for example, CODE_ERROR_TAG_NAME (1001) goes with
        /// MSG_ERROR_TAG_NAME.
        /// </summary>
        public static int CODE_ERROR_TAG_NAME = 1001;
        public static int CODE_ERROR_TAG_DESCRIPTION = 1002;
        public static int CODE_ERROR_TAG_DATE =  1003;
        public static int CODE_ERROR_TAG_ID =  1004;
        public static int CODE_ERROR_TAG_COMPANY =  1005;
        public static int CODE_ERROR_TAG_INSTANCE_ID = 1006;
        public static int CODE_ERROR_TAG_USER = 1008;
        public static int CODE_ERROR_TAG_DUPLICATED_NAME = 1009;
        public static int CODE_ERROR_TAG_DELETE_HAS_RELATIONS = 1010;
        public static int CODE_ERROR_TAG_DELETE_NO_EXISTS = 1011;
        public static int CODE_ERROR_TAG_UPDATE_NO_EXISTS = 1012;

    }

}
