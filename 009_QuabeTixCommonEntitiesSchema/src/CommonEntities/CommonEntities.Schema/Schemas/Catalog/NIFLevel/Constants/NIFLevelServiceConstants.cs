namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// NIFLevelService constants
    /// </summary>
    public class NIFLevelServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "a28c2c40-fb69-479d-a5be-0ea93d2f8e83";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "f6c83ba4-57cf-4cae-8091-e6c9d4323762";

        /// <summary>
        /// Permission GETALLID Guid
        /// </summary>
        public const string PERMISSIONGETALLID = "EE291FC4-B707-4A2E-9C23-7E192F175CB3";

        /// <summary>
        /// Permission GETLBYID Guid
        /// </summary>
        public const string PERMISSIONGETBYID = "99F37E8C-25C1-466E-ABD0-23B9B2CA191F";
    }
}
