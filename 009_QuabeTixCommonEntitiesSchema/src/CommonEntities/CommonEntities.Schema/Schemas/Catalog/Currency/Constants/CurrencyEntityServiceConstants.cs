namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// NIFCurrencyService constants
    /// </summary>
    public class CurrencyEntityServiceConstants
    {
        #region IMPLEMENTATION

        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "5bf67add-c57f-4f5c-9ad6-65683159c88c";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "2bea0e2d-d1aa-48c4-876d-7f68e9355a45";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "ae8cd778-bab3-4185-9bc6-82f7236fed4f";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "d2327149-54cb-4e35-99c4-ee1d38bbe98b";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "190acbb6-82e5-4b89-a539-4b23df13587b";

        /// <summary>
        /// Permission GetAll Guid
        /// </summary>
        public const string PERMISSIONGETALLID = "F573D9B7-F13F-4D03-A157-8C6FC4A830F1";

        #endregion IMPLEMENTATION
    }
}
