namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// Voucher Type Service constants.
    /// </summary>
    public class VoucherTypeServiceConstants
    {
        /// <summary>
        /// Service Guid.
        /// </summary>
        public const string SERVICEID = "1a479820-3e79-4135-916f-1781e2e19aa6";

        /// <summary>
        /// Permission Get Guid.
        /// </summary>
        public const string PERMISSIONGETID = "ea48008e-2392-4711-895d-beb993023ea0";
    }
}
