namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// StateService constants
    /// </summary>
    public class StateServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "1652c68a-89c8-47c9-9a4c-0cce6568361f";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "c1b5d621-f8ae-4e4b-aaaa-792e0a339520";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "48e7c8f7-08f7-45e6-8946-0b6045c6d9f2";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "56b59905-a142-430d-9820-6cccfb22c117";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "bcbb9b11-8e1e-4045-abea-2f908f22a8c9";
    }
}
