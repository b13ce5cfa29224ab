namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// FiscalProductServiceService constants
    /// </summary>
    public class FiscalProductServiceServiceConstants
    {
        #region IMPLEMENTATION

        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "f51a7386-fe8f-4892-aa7f-07ddc26e2621";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "ecebfd60-55db-44a3-8026-8809d085b164";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "9a1730a5-4079-4ef6-8b79-1ab9b4cfd53a";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "a567b2d3-cb81-45db-96d0-4d6975d1e426";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "d891c932-aa51-4416-bd85-3f5e9fe5e290";

        #endregion IMPLEMENTATION
    }
}
