namespace QuabeTix.CommonEntities.Schema.QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Define las constantes para el servicio de Tracking.
    /// </summary> 
    public static class ServiceConstants
    {
        /// <summary>
        /// Aplicación
        /// </summary>
        public const string APPLICATION_TRACKING_NAME = "CommonEntities";
    }
}
