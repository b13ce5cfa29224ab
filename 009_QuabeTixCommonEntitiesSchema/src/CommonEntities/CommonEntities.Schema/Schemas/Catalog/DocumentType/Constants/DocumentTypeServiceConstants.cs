namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Document Type Service constants
    /// </summary>
    public class DocumentTypeServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "66490050-3844-4092-9996-c3e0438d11f8";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "94666910-b6ca-44a9-be26-cad12f68d7c0";
    }
}
