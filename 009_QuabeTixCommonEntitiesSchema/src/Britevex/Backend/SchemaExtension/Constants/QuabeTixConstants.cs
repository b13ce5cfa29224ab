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
        public const string SERVICEID = "99b61f56-23e9-48cd-b278-f31ca055ef3a";

        /// <summary>
        /// Identificador del Permiso GET
        /// </summary>
        public const string PERMISSIONGETID = "4cde5b0b-0d27-4af6-83af-6c46d56e3cea";
    }
}
