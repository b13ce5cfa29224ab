namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Clase para control de excepciones
    /// </summary>
    public class ExceptionsConstants
    {
        /// <summary>
        /// Mensaje de error
        /// </summary>
        public const string MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT = "La lista no debe ser null, ni vacía ni contener elementos nulos {0}";

        /// <summary>
        /// Codigo de error
        /// </summary>
        public const int ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT = 91001;
        /// <summary>
        /// Mensaje de error al evaluar una política
        /// </summary>
        public const string GENERALPOLICYERROR = "Error al evaluar la política {0}";

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_COMPANYTYPE = "Error al validar CompanyType";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_COMPANYTYPE = 91002;

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_COUNTRY = "Error al validar Country";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_COUNTRY = 91003;

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_DELEGATION = "Error al validar Delegation";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_DELEGATION = 91004;

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_LOCALITY = "Error al validar Locality";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_LOCALITY = 91005;

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_STATE = "Error al validar State";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_STATE = 91006;

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_TAXPAYERSECTORS = "Error al validar TaxpayerSectors";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_TAXPAYERSECTORS = 91007;

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_TAXREGIME = "Error al validar TaxRegime";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_TAXREGIME = 91008;

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_TOWNSHIP = "Error al validar Township";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_TOWNSHIP = 91009;

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public const string MSG_ERROR_ZIPPOSTAL = "Error al validar ZipPostal";

        /// <summary>
        /// Código de error.
        /// </summary>
        public const int ERROR_CODE_ZIPPOSTAL = 910010;
    }

    /// <summary>
    /// Clase que contiene constantes relacionadas con el manager de Cache.
    /// </summary>
    public class CacheConstants
    {
        /// <summary>
        /// Expiration time (Hours) Instance for every manager
        /// </summary>
        public const int ExpirationHours = 72;
    }
}
