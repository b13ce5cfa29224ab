namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// NIFTaxRateService constants
    /// </summary>
    public class TaxRateServiceConstants
    {
        #region IMPLEMENTATION

        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "545b1f7b-1672-42ff-ae99-aff1cb3e85bc";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "0dc35425-e53d-47f9-8ca6-62d3cb0009b7";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "85113f5b-0891-405b-a5dc-60d2e647e07d";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "f1bcbf30-8511-48e8-9fb8-6d41705bff24";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "93483dea-12ef-487b-adb9-b61327aa7c3c";

        #endregion IMPLEMENTATION
    }
}
