namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Unit service constants.
    /// </summary>
    public class UnitServiceConstants
    {
        /// <summary>
        /// Service GUID Id
        /// </summary>
        public const string SERVICEID = "1a479820-3e79-4135-916f-1781e2e19aa6";

        /// <summary>
        /// Permission Create ID
        /// </summary>
        public const string PERMISSIONCREATEID = "1e18f054-9b9c-47b9-bc35-7a8530e8a655";

        /// <summary>
        /// Permission Update Id
        /// </summary>
        public const string PERMISSIONUPDATEID = "267034c6-1f56-4ad2-bdb6-1dd393c07af9";

        /// <summary>
        /// Permission Get Id
        /// </summary>
        public const string PERMISSIONGETID = "ea48008e-2392-4711-895d-beb993023ea0";

        /// <summary>
        /// Permission Delete Id
        /// </summary>
        public const string PERMISSIONDELETEID = "5094d778-b824-4223-9ea6-96147b802af4";

    }
}
