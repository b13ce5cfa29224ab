namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Clase de constantes del FiscalAcountingAccountService.
    /// </summary>
    public class FiscalAcountingAccountServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "c346d0d3-aa1b-45b4-8983-48c4a95cf830";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "402a66db-97a1-4805-83bd-b49d210bd811";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "7d126fb8-a817-48f3-a09e-1ce79516eada";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "20652d8e-d372-4da8-b739-532a6caab0bd";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "df86c589-ca03-46ea-900b-7e318ad1acac";
    }
}
