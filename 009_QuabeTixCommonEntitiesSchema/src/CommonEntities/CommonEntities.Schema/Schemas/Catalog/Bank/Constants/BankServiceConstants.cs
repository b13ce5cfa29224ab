namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// BankService constants
    /// </summary>
    public class BankServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "ec152d0c-a612-4d7b-9287-ef84b4314743";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "ed867504-3a4d-4681-a327-b6e4793f46b6";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "7059f6e8-2203-45fd-8be0-2826c8fe2954";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "d04c948d-4ddc-4676-b04b-283e5341a905";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "af7c135b-035e-45f2-87ff-b2ce0398e316";
    }
}
