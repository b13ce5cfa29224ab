namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Constantes para el Template Tags - Tipos de Documento
    /// </summary>
    public class TemplateTagDocumentTypeServiceConstants
    {
        /// <summary>
        /// Identificador del Servicio
        /// </summary>
        public const string SERVICEID = "1a479820-3e79-4135-916f-1781e2e19aa6";

        /// <summary>
        /// Identificador del Permiso GET
        /// </summary>
        public const string PERMISSIONGETID = "ea48008e-2392-4711-895d-beb993023ea0";
    }
}
