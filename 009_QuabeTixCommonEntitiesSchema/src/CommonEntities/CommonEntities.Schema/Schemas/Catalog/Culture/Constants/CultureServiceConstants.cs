namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Culture Service.
    /// </summary>
    public class CultureServiceConstants
    {
        /// <summary>
        /// Service ID.
        /// </summary>
        public const string SERVICEID = "7f4591b0-2c30-4d4c-aaf5-09b4baf12c98";

        /// <summary>
        /// Permission GET ID.
        /// </summary>
        public const string PERMISSIONGETID = "540f9a5a-8d32-4976-abae-6ffae6d450db";
    }
}
