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
        public const string SERVICEID = "a44e8a30-aac8-4615-9cf2-ab6e975d8701";

        /// <summary>
        /// Permission Get Guid.
        /// </summary>
        public const string PERMISSIONGETID = "778eded0-36ec-42a7-9e58-f9d1b225a1d0";
    }
}
