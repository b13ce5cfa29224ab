namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Agrupa las constantes de la entidad Country.
    /// </summary>
    public class CountryServiceConstants
    {
        /// <summary>
        /// Id del permiso asociado al servicio
        /// </summary>
        public const string SERVICEID = "3d650ff5-b44c-4aab-aa87-256be4c1cca6";

        /// <summary>
        /// Id del permiso para crear entidades
        /// </summary>
        public const string PERMISSIONCREATEID = "afdecb73-fa55-4d77-8599-59d0e7a0a540";

        /// <summary>
        /// Id del permiso para actualizar entidades
        /// </summary>
        public const string PERMISSIONUPDATEID = "8edb9b9b-be3d-4499-aafc-eb2b45d3c514";

        /// <summary>
        /// Id del permiso para obtener una entidad
        /// </summary>
        public const string PERMISSIONGETID = "6591f083-039b-4a97-aea0-cefc3b4c8427";

        /// <summary>
        /// Id del permiso para borrar entidades
        /// </summary>
        public const string PERMISSIONDELETEID = "adb0b544-fd52-48f1-afed-63e5c6db800d";
    }
}
