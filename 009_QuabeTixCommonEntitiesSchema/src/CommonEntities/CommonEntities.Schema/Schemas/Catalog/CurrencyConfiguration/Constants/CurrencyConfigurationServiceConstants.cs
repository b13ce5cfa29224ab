namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Agrupa las constantes de la entidad CurrencyConfiguration.
    /// </summary>
    public class CurrencyConfigurationServiceConstants
    {
        /// <summary>
        /// Id del permiso asociado al servicio
        /// </summary>
        public const string SERVICEID = "31ce115f-a86e-4754-afe8-9ed8b3de54b8";

        /// <summary>
        /// Id del permiso para crear entidades
        /// </summary>
        public const string PERMISSIONCREATEID = "f0fb0e89-d1f5-442f-8350-3263ae9b104e";

        /// <summary>
        /// Id del permiso para actualizar entidades
        /// </summary>
        public const string PERMISSIONUPDATEID = "fb22a76c-8fe3-4b34-b265-d0f1bb1af660";

        /// <summary>
        /// Id del permiso para obtener una entidad
        /// </summary>
        public const string PERMISSIONGETID = "1e0d3e6e-9087-437a-b765-ddd494363e87";

        /// <summary>
        /// Id del permiso para obtener todas las entidades
        /// </summary>
        public const string PERMISSIONGETALLID = "C4C8A94B-BE4A-45C5-A161-E0E7CCB20283";

        /// <summary>
        /// Id del permiso para borrar entidades
        /// </summary>
        public const string PERMISSIONDELETEID = "351df722-ac7f-46d0-b063-c4402a841a2b";
    }
}
