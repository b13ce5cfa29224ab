namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// InvoicePurposeService constants
    /// </summary>
    public class InvoicePurposeServiceConstants
    {
        #region IMPLEMENTATION

        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "30809df5-b38d-4fcb-8d67-8117e5140b9a";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "ac17f6b2-d0ea-4f58-a3a2-d0544f8ee755";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "e962a172-96b1-46d1-b257-1bcb05bfe309";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "2cddf4e0-1c58-4602-8ff4-0955e220ddea";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "6967c7cc-28bb-489e-bf28-160f2ef5fbaa";

        #endregion IMPLEMENTATION
    }
}
