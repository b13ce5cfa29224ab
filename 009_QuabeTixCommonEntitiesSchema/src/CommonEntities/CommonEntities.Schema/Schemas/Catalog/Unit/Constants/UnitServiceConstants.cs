namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Unit service constants.
    /// </summary>
    public class UnitServiceConstants
    {
        /// <summary>
        /// Service GUID Id
        /// </summary>
        public const string SERVICEID = "574e9481-aa4d-46cb-80f8-db586eb1533f";

        /// <summary>
        /// Permission Create ID
        /// </summary>
        public const string PERMISSIONCREATEID = "eee6cfba-7daf-40be-bda9-bdcba9feb949";

        /// <summary>
        /// Permission Update Id
        /// </summary>
        public const string PERMISSIONUPDATEID = "9cdd5231-2381-4419-87ea-35cd067d09f2";

        /// <summary>
        /// Permission Get Id
        /// </summary>
        public const string PERMISSIONGETID = "83d2738c-a7bc-454c-abb2-2bf85fc01f9d";

        /// <summary>
        /// Permission Delete Id
        /// </summary>
        public const string PERMISSIONDELETEID = "9161a605-19fe-4b47-8059-c25e390d0801";

    }
}
