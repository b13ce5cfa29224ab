namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// NIFCatalogService constants
    /// </summary>
    public class NIFCatalogServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "e01f6838-b495-47e6-9fb7-2a20d0d9c372";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "634b391f-f282-4e2d-939e-ab000c86a84e";

        /// <summary>
        /// Permission GETALLID Guid
        /// </summary>
        public const string PERMISSIONGETALLID = "216F0236-0B26-4FD8-B764-A22A49B5A939";

        /// <summary>
        /// Permission GETLBYID Guid
        /// </summary>
        public const string PERMISSIONGETBYID = "5F18463C-0351-4720-9BDE-7CD880AD7D39";
    }
}
