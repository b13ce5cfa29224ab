namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// TownshipService constants
    /// </summary>
    public class TownshipServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "e61c4117-d8c9-4a4b-85c3-c8f2f2a9702d";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "be3cf2be-123e-4886-8af5-05ffc2b52ff8";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "93326fe4-5a78-4bfe-af32-e325b48eb161";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "4172c3d3-5781-42f6-93f8-da87fb052125";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "e4c884b1-d849-4731-bd11-1d7f537f18bc";
    }
}
