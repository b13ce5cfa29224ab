using System;

namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// TaxpayerSectorsService constants
    /// </summary>
    public class TaxpayerSectorsServiceConstants
    {
        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "07ba94dd-7fe5-4684-b707-a9f7831fcea6";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "41292168-8a1b-4fdc-9832-06490e0db21d";
      
        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "04b85ad6-04d1-4ddc-8ed2-b829e2620159";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "90f34754-669a-46fa-810b-a0b90069006c";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "711fe531-3bec-416e-b57f-19beaba0ada5";
    }
}
