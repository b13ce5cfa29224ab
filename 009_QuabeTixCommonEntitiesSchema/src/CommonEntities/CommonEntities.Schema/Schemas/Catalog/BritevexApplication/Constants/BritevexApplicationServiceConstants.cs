namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// BritevexApplicationService constants
    /// </summary>
    public class BritevexApplicationServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "11c0ad65-78f6-48e3-8fb2-5b2c89b4574c";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "8b49fddd-d773-42cb-bea6-b4da552353c0";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "d7fcd505-d16b-4d58-abfa-bc21bf98a08a";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "ee59e3c2-8e1b-470c-8131-d313b4ef8c28";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "251460c2-bfed-461f-a819-2bf30fee5190";
    }
}
