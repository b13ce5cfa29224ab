using System;

namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// CompoundTaxesService constants
    /// </summary>
    public class CompoundTaxesServiceConstants 
    {
        #region IMPLEMENTATION

        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "0f02d0bb-dc90-4b04-a596-c374cdf96223";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "3b87cefc-2d69-4cb2-a83f-92a5e369a77e";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "96cb89ff-381c-4eeb-9950-e778a6d3ccfc";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "88288801-8e62-4c4e-a86a-fb37f3c879c4";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "2bcb36f4-a614-423c-8341-b430046dcafd";

        #endregion IMPLEMENTATION
    }
}
