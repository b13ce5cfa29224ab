namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Constantes usadas en las excepciones de la aplicación
    /// </summary>
    public class ExceptionConstants
    {
        #region Constructors
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public ExceptionConstants()
        {
        }
        #endregion

        #region Mensajes de error - Configuration

        /// <summary>
        /// Fields in this class are static rather than const, except the exchange and INPC entries
        /// below. Static values are read at run time and are not copied into the assemblies that
        /// use them. The symbol may be at most 3 characters, so "US$" passes and "USD$" fails. This
        /// message pairs with 3001.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_SYMBOL_LENGTH = "La longitud del símbolo es mayor a 3 caracteres";
        /// <summary>
        /// The range is inclusive: 2 and 10 decimals pass, 1 and 11 fail. Pairs with 3002.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_PRESICION_RANGE = "La precisión debe estar entre 2 y 10 decimales";
        /// <summary>
        /// Uses the same 2–10 inclusive range as Precision, applied to ExchangePrecision. Pairs
        /// with 3003.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_EXCHANGE_PRESICION_RANGE = "La precisión del tipo de cambio debe estar entre 2 y 10 decimales";
        /// <summary>
        /// Only 1 or 2 are accepted, so an unset SymbolPosition of 0 is rejected. Pairs with 3004.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_SYMBOL_POSITION_RANGE = "La posición del símbolo solo puede ser al inicio (1) o al final (2)";
        /// <summary>
        /// Allows at most 30 characters, the same limit as the plural name. Pairs with 3005.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_SINGULAR_NAME_LENGTH = "La longitud del nombre en singular es mayor a 30 caracteres";
        public static string MSG_ERROR_CONFIGURATION_PLURAL_NAME_LENGTH = "La longitud del nombre en plural es mayor a 30 caracteres";
        /// <summary>
        /// Allows at most 20 characters, which is shorter than the name limits. Pairs with 3007.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_AMOUNT_DESCRIPTION_LENGTH = "La longitud del texto al final del importe es mayor a 20 caracteres";
        public static string MSG_ERROR_CONFIGURATION_CURRENCY_ID_EMPTY = "El Id de la moneda no puede ser nulo o vacío";
        public static string MSG_ERROR_CONFIGURATION_CREATION_DATE_EMPTY = "La fecha de creación no puede ser nula o vacía";
        /// <summary>
        /// Only one default configuration may exist per currency. Pairs with 3010; no policy id
        /// covers this rule.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_CURRENCY_DUPLICATED = "Ya existe una configuración por defecto para la moneda";
        /// <summary>
        /// Pairs with 4007, not a 30xx code.
        /// </summary>
        public static string MSG_ERROR_CONFIGURATION_CURRENCY_ID_NOT_FOUND = "La moneda asociada a la configuración de moneda no existe";
        #endregion

        #region Mensajes de error - Snapshot
        /// <summary>
        /// The text has one {0} placeholder, so string.Format must be given exactly one argument.
        /// Pairs with 7001.
        /// </summary>
        public static string MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT = "La lista no debe ser null, ni vacía ni contener elementos nulos {0}";
        /// <summary>
        /// Mensaje de error que se muestra cuando se desea actualizar una suscripción a Snapshot y esta no existe
        /// </summary>
        public static string MSG_ERROR_SNAPSHOT_SUSCRIPTION_UPDATE_NON_EXISTENT = "La suscripción a actualizar no existe";

        /// <summary>
        /// Mensaje de error que se muestra cuando se desea eliminar una suscripción a Snapshot y esta no existe
        /// </summary>
        public static string MSG_ERROR_SNAPSHOT_SUSCRIPTION_DELETE_NON_EXISTENT = "La suscripción a eliminar no existe";

        /// <summary>
        /// Mensaje de error que se muestra cuando la propiedad Description es nula, vacía o excede la longitud
        /// </summary>
        public static string MSG_ERROR_DESCRIPTION = "La propiedad Description no puede ser null ni vacía ni ser mayor a 50 caracteres.";

        /// <summary>
        /// Mensaje de error que se muestra cuando la propiedad Type es nula o vacía
        /// </summary>
        public static string MSG_ERROR_TYPE = "La propiedad Type no puede ser null ni vacía";

        #endregion
        #region Códigos de error - Configuration

        /// <summary>
        /// Codes 3001 to 3010 follow the order of the Configuration messages above. When you add a
        /// rule, add its message and its code together so the pairs stay aligned.
        /// </summary>
        public static int ERROR_CODE_CONFIGURATION_SYMBOL_LENGTH = 3001;
        public static int ERROR_CODE_CONFIGURATION_PRESICION_RANGE = 3002;
        public static int ERROR_CODE_CONFIGURATION_EXCHANGEP_RESICION_RANGE = 3003;
        public static int ERROR_CODE_CONFIGURATION_SYMBOL_POSITION_RANGE = 3004;
        public static int ERROR_CODE_CONFIGURATION_SINGULAR_NAME_LENGTH = 3005;
        public static int ERROR_CODE_CONFIGURATION_PLURAL_NAME_LENGTH = 3006;
        public static int ERROR_CODE_CONFIGURATION_AMOUNT_DESCRIPTION_LENGTH = 3007;
        public static int ERROR_CODE_CONFIGURATION_CURRENCY_ID_EMPTY = 3008;
        public static int ERROR_CODE_CONFIGURATION_CREATION_DATE_EMPTY = 3009;
        public static int ERROR_CODE_CONFIGURATION_CURRENCY_DUPLICATED = 3010;
        /// <summary>
        /// This is 4007, outside the 3001–3010 run, so a check that looks only for 30xx codes will
        /// miss this error.
        /// </summary>
        public static int ERROR_CODE_CONFIGURATION_CURRENCY_ID_NOT_FOUND = 4007;
        #endregion
        #region Códigos de error - Snapshot

        /// <summary>
        /// Pairs with MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT.
        /// </summary>
        public static int ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT = 7001;
        /// <summary>
        /// The Snapshot codes are not in ascending order: 7014 for delete, 7016 for update, 7010
        /// for description, 7013 for type. Do not infer meaning from their order; pick a new code
        /// by checking which values are already used.
        /// </summary>
        public static int ERROR_CODE_SNAPSHOT_SUSCRIPTION_DELETE_NON_EXISTENT = 7014;
        public static int ERROR_CODE_SNAPSHOT_SUSCRIPTION_UPDATE_NON_EXISTENT = 7016;
        /// <summary>
        /// Pairs with MSG_ERROR_DESCRIPTION: Description is required and may be at most 50
        /// characters.
        /// </summary>
        public static int ERROR_CODE_DESCRIPTION = 7010;
        public static int ERROR_CODE_TYPE = 7013;
        public static int ERROR_CODE_SNAPSHOT_DELETE_GENERIC = 7012;

        #endregion

        /// <summary>
        /// Constantes para las validaciones en la entidad de Currency
        /// </summary>
        #region Mensajes de error - Currency

        /// <summary>
        /// Mensaje de error que se muestra cuando el código de la moneda está duplicado
        /// </summary>
        public static string MSG_ERROR_CURRENCY_CODE_DUPLICATED = "Ya existe un registro con el código de moneda {0}";

        /// <summary>
        /// Mensaje de error que se muestra cuando el código de la moneda ha sido modificado
        /// </summary>
        public static string MSG_ERROR_CURRENCY_CODE_CHANGED = "El código de la moneda {0} no puede ser modificado ({1})";

        /// <summary>
        /// Mensaje de error que se muestra cuando el código está vacío
        /// </summary>
        public static string MSG_ERROR_CURRENCY_CODE_EMPTY = "El código no debe ser nulo o vacío";

        /// <summary>
        /// Mensaje de error que se muestra cuando el código no cumple el formato de estructura
        /// </summary>
        public static string MSG_ERROR_CURRENCY_CODE_STRUCTURE = "El código debe contener solo letras y 3 caracteres de longitud";

        /// <summary>
        /// Mensaje de error que se muestra cuando el nombre está vacío
        /// </summary>
        public static string MSG_ERROR_CURRENCY_NAME_EMPTY = "El nombre no debe ser nulo o vacío";

        /// <summary>
        /// Mensaje de error que se muestra cuando el nombre no cumple el formato de longitud
        /// </summary>
        public static string MSG_ERROR_CURRENCY_NAME_LENGTH = "El nombre debe de contener máximo 30 caracteres de longitud";

        /// <summary>
        /// Mensaje de error que se muestra cuando la Fecha de creación esta vacía
        /// </summary>
        public static string MSG_ERROR_CURRENCY_CREATIONDATE_EMPTY = "La fecha de creación no puede ser nula o vacía";
        #endregion
        #region Códigos de error - Currency
        /// <summary>
        /// Código de error que se mostrará cuando el código de la moneda esté vacío
        /// </summary>
        public static int ERROR_CODE_CURRENCY_CODE_EMPTY = 2001;

        /// <summary>
        /// Código de error que se mostrará cuando el código no cumple el formato de estructura
        /// </summary>
        public static int ERROR_CODE_CURRENCY_CODE_STRUCTURE = 2002;

        /// <summary>
        /// Código de error que se mostrará cuando el nombre esté vacío
        /// </summary>
        public static int ERROR_CODE_CURRENCY_NAME_EMPTY = 2003;

        /// <summary>
        /// Código de error que se mostrará cuando el nombre no cumple el formato de longitud
        /// </summary>
        public static int ERROR_CODE_CURRENCY_NAME_LENGTH = 2004;

        /// <summary>
        /// Código de error que se mostrará cuando la FechaCreación esta vacía
        /// </summary>
        public static int ERROR_CODE_CURRENCY_CREATIONDATE_EMPTY = 2005;

        /// <summary>
        /// Código de error que se mostrará cuando el código de la moneda está duplicado
        /// </summary>
        public static int ERROR_CODE_CURRENCY_CODE_DUPLICATED = 2006;

        /// <summary>
        /// Código de error que se mostrará cuando el código de la moneda que se intente modificar sea diferente al original
        /// </summary>
        public static int ERROR_CODE_CURRENCY_CODE_CHANGED = 2007;


        #endregion

        /// <summary>
        /// Constantes para las validaciones en la entidad de AccountCatalog
        /// </summary>
        #region Mensajes de error - AccountCatalog

        /// <summary>
        /// Mensaje de error que se mostrará cuando el nombre del catálogo de cuentas para la generación de cuentas este vacío o exceda la longitud
        /// </summary>
        public static string MSG_ERROR_ACCOUNT_CATALOG_NAME_FORMAT = "El nombre es obligatorio y contener máximo 30 caracteres de longitud";

        /// <summary>
        /// Mensaje de error que se mostrará cuando la descripción del catálogo de cuentas para la generación de cuentas esté vacía o exceda la longitud
        /// </summary>
        public static string MSG_ERROR_ACCOUNT_CATALOG_DESCRIPTION_FORMAT = "La descripción es obligatoria y contener máximo 50 caracteres de longitud";

        /// <summary>
        /// Mensaje de error que se mostrará cuando la fecha de creación del catálogo de cuentas para la generación de cuentas este vacía o inválida
        /// </summary>
        public static string MSG_ERROR_ACCOUNT_CATALOG_CREATIONDATE_EMPTY = "La fecha de creación no puede ser nula o inválida";

        /// <summary>
        /// Mensaje de error que se mostrará cuando el nombre del archivo del catálogo de cuentas para la generación de cuentas este vacío o exceda la longitud
        /// </summary>
        public static string MSG_ERROR_ACCOUNT_CATALOG_FILENAME_FORMAT = "El nombre del archivo es obligatorio y contener máximo 50 caracteres de longitud";

        /// <summary>
        /// Mensaje de error que se mostrará cuando el nivel del catálogo de cuentas para la generación de cuentas este vacío o no contenga los valores {1, 2, 3, 4}
        /// </summary>
        public static string MSG_ERROR_ACCOUNT_CATALOG_LEVEL_VALUES = "El nivel es obligatorio y solo permite los valores {1, 2, 3, 4}";

        /// <summary>
        /// Mensaje de error que se mostrará cuando la estructura del catálogo de cuentas para la generación de cuentas este vacía o exceda la longitud
        /// </summary>
        public static string MSG_ERROR_ACCOUNT_CATALOG_STRUCTURE_FORMAT = "La estructura de la cuenta es obligatoria y la longitud debe ser menor a 50 caracteres";

        /// <summary>
        /// Mensaje de error que se mostrará cuando el tipo del catálogo de cuentas para la generación de cuentas este vacío o no contenga los valores {1, 2}
        /// </summary>
        public static string MSG_ERROR_ACCOUNT_CATALOG_TYPE_VALUES = "El tipo de catálogo es obligatorio y solo permite los valores {1, 2}";

        #endregion
        #region Códigos de error - AccountCatalog
        /// <summary>
        /// Código de error que se mostrará cuando el nombre del catálogo de cuentas para la generación de cuentas este vacío o exceda la longitud
        /// </summary>
        public static int ERROR_CODE_ACCOUNT_CATALOG_NAME_FORMAT = 5001;

        /// <summary>
        /// Código de error que se mostrará cuando la descripción del catálogo de cuentas para la generación de cuentas esté vacía o exceda la longitud
        /// </summary>
        public static int ERROR_CODE_ACCOUNT_CATALOG_DESCRIPTION_FORMAT = 5002;

        /// <summary>
        /// Código de error que se mostrará cuando la fecha de creación del catálogo de cuentas para la generación de cuentas este vacía o inválida
        /// </summary>
        public static int ERROR_CODE_ACCOUNT_CATALOG_CREATIONDATE_EMPTY = 5003;

        /// <summary>
        /// Código de error que se mostrará cuando el nombre del archivo del catálogo de cuentas para la generación de cuentas este vacío o exceda la longitud
        /// </summary>
        public static int ERROR_CODE_ACCOUNT_CATALOG_FILENAME_FORMAT = 5004;

        /// <summary>
        /// Código de error que se mostrará cuando el nivel del catálogo de cuentas para la generación de cuentas este vacío o no contenga los valores {1, 2, 3, 4}
        /// </summary>
        public static int ERROR_CODE_ACCOUNT_CATALOG_LEVEL_VALUES = 5005;

        /// <summary>
        /// Código de error que se mostrará cuando la estructura del catálogo de cuentas para la generación de cuentas este vacía o exceda la longitud
        /// </summary>
        public static int ERROR_CODE_ACCOUNT_CATALOG_STRUCTURE_FORMAT = 5006;

        /// <summary>
        /// Código de error que se mostrará cuando el tipo del catálogo de cuentas para la generación de cuentas este vacío o no contenga los valores {1, 2}
        /// </summary>
        public static int ERROR_CODE_ACCOUNT_CATALOG_TYPE_VALUES = 5007;

        /// <summary>
        /// Mensaje de error que se mostrará si el valor del exchange viene nulo o vacio
        /// </summary>
        public const string MSG_ERROR_EXCHANGE_VALUE_EMPTY = "el campo value no puede quedar vacio";
        /// <summary>
        /// Mensaje de error que se mostrará si el valor del exchange viene Inactivo
        /// </summary>
        public const string MSG_ERROR_EXCHANGE_STATUS_INACTIVE = "El estatus no puede ser inactivo";
        /// <summary>
        /// Mensaje de error que se mostrará si el Valor de la moneda viene texto vacía
        /// </summary>
        public const string MSG_ERROR_EXCHANGE_CURRENCY = "El campo currency no puede estar vacio";

        #endregion


        /// <summary>
        /// Constantes para las validaciones de las entidades base
        /// </summary>
        #region Códigos de errores - Entidades base

        /// <summary>
        /// Código de error que se mostrará si el valor del exchange viene nulo o vacio
        /// </summary>
        public const int ERROR_CODE_EXCHANGE_VALUE_EMPTY = 8001;
        /// <summary>
        /// Código de error que se mostrará si el estatus del exchange viene Inactivo
        /// </summary>
        public const int ERROR_CODE_EXCHANGE_STATUS_INACTIVE = 8002;
        /// <summary>
        /// Código de error que se mostrará si el valor de la moneda viene vacío
        /// </summary>
        public const int ERROR_CODE_EXCHANGE_CURRENCY = 8003;
        #endregion


            #region Constantes de entidad INPC
            /// <summary>
            /// Código de error que se mostrará cuando el la catiddad de INPC desborde o sea elemmento de error
            /// </summary>
            public const int ERROR_CODE_INPC_INPUT_ERROR = 8004;

            /// <summary>
            /// Mensaje de error que se mostrará cuando el ejercicio es incorrecto
            /// </summary>
            public const string MSG_INPC_ERROR_SOME_ELEMENT_HAS_INCORRECT_YEAR = "Alguno de los elementos contiene un año incorrecto";

            /// <summary>
            /// Mensaje de error que se mostrará cuando el periodo es incorrecto
            /// </summary>
            public const string MSG_INPC_ERROR_SOME_ELEMENT_HAS_INCORRECT_MONTH = "Alguno de los elementos contiene un mes incorrecto";

            /// <summary>
            /// Mensaje de error que se mostrará cuando el valor es incorrecto
            /// </summary>
            public const string MSG_INPC_ERROR_SOME_ELEMENT_HAS_INCORRECT_VALUE = "Alguno de los elementos contiene un valor incorrecto";
        #endregion

    }
}
