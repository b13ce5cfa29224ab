namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Clase de constantes de AccountingAccountTypeservice.
    /// </summary>
    public class AccountingAccountTypeServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "95b25d05-19e5-45e3-97f3-2e2d2ac4d02a";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "53dd7e10-dad7-439e-bc05-64e36f602052";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "b1cd1de9-4b55-4e4e-a4c2-62a0ff4c73cf";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "19967a47-8418-4abc-9fe9-bdd7b574ed09";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "e2ee147d-e720-486b-bffc-d9c4fdb3da14";
    }
}
