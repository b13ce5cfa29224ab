namespace QuabeTix.CommonEntities.Schema.QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Clase para almacenar las constantes empleadas en managers
    /// </summary>
    public class ManagerConstants
    {
        /// <summary>
        /// Constante para hacer referencia al Impuesto
        /// </summary>
        public const int TAXTYPE_TRANSFER = 1;
        /// <summary>
        /// Matches TaxLevelType's documented codes on TaxRateBase (1 transferred, 2 retained).
        /// </summary>
        public const int TAXTYPE_RETENTION = 2;
        /// <summary>
        /// Status codes reuse 1 and 2, so they overlap the tax type codes.
        /// </summary>
        public const int STATUS_ENABLE = 1;
        public const int STATUS_DISABLED = 2;
    }
}
