namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Clase de constantes de la AccountingNatureService.
    /// </summary>
    public class AccountingNatureServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "8b571f28-21d1-4d5c-9449-4f7a8e9d9dee";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "fe655461-3d5e-45a8-974b-26eafbce9894";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "4f904dd8-8bb3-478b-9106-f2c8875d54db";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "0d9349bd-fe26-4642-bc64-d336e9400c06";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "694b920a-3420-4a4a-bb07-b1ef5d69f23f";
    }
}
