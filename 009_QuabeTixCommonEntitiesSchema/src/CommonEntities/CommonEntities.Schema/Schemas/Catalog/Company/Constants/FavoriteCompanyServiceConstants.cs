namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Constantes del servicio Favorite Company
    /// </summary>
    public class FavoriteCompanyServiceConstants
    {
        /// <summary>
        /// El ID del servicio 
        /// </summary>
        public const string SERVICEID = "c173976b-4707-4bf1-aa26-71cb30911363";

        /// <summary>
        /// El Id de los permisos para crear una nueva entidad
        /// </summary>
        public const string PERMISSIONCREATEID = "60a59225-a6be-461f-90b1-a6defdf6268e";

        /// <summary>
        /// El Id del permiso para actualizar una entidad
        /// </summary>
        public const string PERMISSIONUPDATEID = "30926a80-5f6e-4b32-ad6d-7ed6c33cfab5";

        /// <summary>
        /// El Id del permiso para obtener una entidad
        /// </summary>
        public const string PERMISSIONGETID = "c0e6fdfd-e1a5-4571-956b-1bccd054fa28";

        /// <summary>
        /// El Id del permiso para eliminar una entidad
        /// </summary>
        public const string PERMISSIONDELETEID = "0a21f601-93db-43e5-97cc-e40709ce205c";

    }
}
