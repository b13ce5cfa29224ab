namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Constantes para el DelegationService
    /// </summary>
    public class DelegationServiceConstants
    {
        /// <summary>
        /// Id del servicio asociado
        /// </summary> 
        public const string SERVICEID = "e52080f7-1d98-44a2-b6f6-74c044a73792";

        /// <summary>
        /// Id de permiso para dar de alta una Delegación
        /// </summary> 
        public const string PERMISSIONCREATEID = "04305cad-4e01-4b61-a4ef-721aef0a2127";

        /// <summary>
        /// Id de permiso para modificar una Delegación
        /// </summary>
        public const string PERMISSIONUPDATEID = "8b064bf8-1950-43f7-aed8-e66d989e5304";

        /// <summary>
        /// Id de permiso para obtener una Delegación
        /// </summary> 
        public const string PERMISSIONGETID = "3001c095-1ea4-4d2e-9982-c1f2b1e6fc5c";

        /// <summary>
        /// Id de permiso para eliminar una Delegación
        /// </summary> 
        public const string PERMISSIONDELETEID = "29beb7ad-99fb-4bcc-989a-b26ca45b06a1";
    }

}
