namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// ZipPostalService constants
    /// </summary>
    public class ZipPostalServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "e892393d-5452-45e8-8526-60874dd7da19";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "806f1d3d-6734-40e4-b962-c0420fd434c2";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "38c0bb00-d0e9-4cd1-87ee-64d96cb9470f";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "d0681e87-a1b9-4686-b956-d58d0075bdf2";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "871e9032-bda0-4136-956e-8ab20b75c3a8";
    }
}
