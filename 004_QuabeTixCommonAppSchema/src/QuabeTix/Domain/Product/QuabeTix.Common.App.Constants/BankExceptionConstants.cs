namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Each ERROR_CODE or CODE_ERROR number pairs with the message of the same suffix. Codes run
    /// 1001 to 1010, then jump to 7011 and 7012.
    /// </summary>
    public class BankExceptionConstants
    {
        public static int ERROR_CODE_BANK_INVALID_CODE = 1001;
        public static string MSG_ERROR_BANK_INVALID_CODE = "El código no es correcto. Debe ser un número entre 1 y 99999 sin ceros al inicio.";

        public static int ERROR_CODE_BANK_INVALID_FISCAL_CODE = 1002;
        public static string MSG_ERROR_BANK_INVALID_FISCAL_CODE = "La clave fiscal no es correcta. Debe ser de tres dígitos.";

        public static int ERROR_CODE_BANK_INVALID_NAME = 1003;
        public static string MSG_ERROR_BANK_INVALID_NAME = "El nombre corto no debe exceder de 50 caracteres.";

        public static int ERROR_CODE_BANK_INVALID_DESCRIPTION = 1004;
        public static string MSG_ERROR_BANK_INVALID_DESCRIPTION = "El nombre no debe exceder de 200 caracteres.";

        public static int ERROR_CODE_NATIONAL_BANK_INVALID_RFC = 1005;
        public static string MSG_ERROR_NATIONAL_BANK_INVALID_RFC = "El formato del RFC no es de persona moral.";

        public static int ERROR_CODE_FOREIGN_BANK_SUPPLIED_RFC = 1006;
        public static string MSG_ERROR_FOREIGN_BANK_SUPPLIED_RFC = "Los bancos extranjeros no deben tener RFC.";

        public static int CODE_ERROR_BANK_EMPTY_OR_NULL = 1007;
        /// <summary>
        /// Needs one argument, the field name, through string.Format; formatting it with no
        /// argument throws FormatException.
        /// </summary>
        public static string MSG_ERROR_BANK_EMPTY_OR_NULL = "El campo {0} no puede ser nulo o vacío.";

        /// <summary>
        /// Error cuando se intenta crear un banco como nacional
        /// </summary>
        public static int ERROR_CODE_BANK_CANNOT_CREATE_NATIONAL_BANKS = 1008;
        public static string MSG_ERROR_BANK_CANNOT_CREATE_NATIONAL_BANKS = "No es posible crear bancos nacionales.";

        /// <summary>
        /// Error al actualizar un banco predefinido, y se trata de modificar fecha de alta por ejemplo.
        /// </summary>
        public static int ERROR_CODE_BANK_CANNOT_UPDATE_PRELOADED_BANKS = 1009;
        public static string MSG_ERROR_BANK_CANNOT_UPDATE_PRELOADED_BANKS = "A los bancos predefinidos sólo se les puede modificar el RFC." ;

        /// <summary>
        /// Error al intentar eliminar un banco predefinido
        /// </summary>
        public static int ERROR_CODE_BANK_CANNOT_DELETE_PRELOADED_BANKS = 1010;
        public static string MSG_ERROR_BANK_CANNOT_DELETE_PRELOADED_BANKS = "Los bancos predefinidos no se pueden borrar.";

        /// <summary>
        /// Starts the 7000 range used by the last two codes, unlike the 1000 range above.
        /// </summary>
        public static int ERROR_CODE_BANK_DUPLICATED_CODE = 7011;
        public static string MSG_ERROR_BANK_DUPLICATED_CODE = "El código ya está registrado.";

        /// <summary>
        /// Error que ocurre al realizar una operacion puede que alguno de sus bancos proporcionados no existe
        /// </summary>
        public static int ERROR_CODE_BANK_DONT_EXIST = 7012;
        public static string MSG_CODE_BANK_DONT_EXIST = "Uno o varios bancos proporcionados no existen.";

    }
}
