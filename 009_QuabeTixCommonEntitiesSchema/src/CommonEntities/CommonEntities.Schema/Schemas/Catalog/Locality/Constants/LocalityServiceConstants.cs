namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// LocalityService constants
    /// </summary>
    public class LocalityServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "7b5a786f-eee8-4801-ba68-47461859d507";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "6e7bc7ca-584c-4fa8-a5fd-3ef9487b2913";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "457e66cc-7521-4078-ad54-b7be4216e65f";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "ff361930-91e1-4d14-b652-8c933be57cd1";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "a4eb70ba-f495-4ecc-b0e5-58d88820f681";
    }
}
