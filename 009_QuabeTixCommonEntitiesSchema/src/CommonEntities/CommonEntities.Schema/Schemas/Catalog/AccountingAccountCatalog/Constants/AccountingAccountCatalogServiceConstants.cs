namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Clase de constantes del AccountingAccountCatalogService.
    /// </summary>
    public class AccountingAccountCatalogServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "ea3838be-c86f-4b0f-81fb-cd6f288ca2ad";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "076efee1-673a-4ed5-adfd-d6d059d3b331";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "b0a494bf-a9ba-4219-b6ed-73e1f61ca228";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "32de214d-003c-4018-9157-791bd35fef9a";

        /// <summary>
        /// Permission GetAll Guid
        /// </summary>
        public const string PERMISSIONGETALLID = "510227B1-9D5F-4873-9EBC-0D74C73FA8FE";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "124cc226-c7d4-4e1a-a060-5f5118ef35c9";
    }
}
