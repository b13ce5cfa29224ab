namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// NIFSnapshotSuscriptionService constants
    /// </summary>
    public class SnapshotSuscriptionServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "514ea092-fdba-48e3-ab27-41256f1378f2";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "c0b03704-6f99-4311-8ca1-dd856c303a1c";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "ce245a4e-a462-41e2-8226-32caebbd49c2";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "a8dae886-47fe-4d89-97b8-4bd67a4af9f7";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "13fc2453-3f4b-4f08-8788-615ba7c79b11";
    }

}
