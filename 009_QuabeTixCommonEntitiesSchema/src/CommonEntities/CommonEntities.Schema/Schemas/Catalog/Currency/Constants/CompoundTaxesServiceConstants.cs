namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// CurrencyService constants
    /// </summary>
    public class CurrencyServiceConstants
    {
        #region IMPLEMENTATION

        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "98ad04e7-fa07-44a1-8b87-7787cf8abfcb";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "c42e18c9-02c6-4bca-94b4-445058a5dc5b";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "ac6a9df6-cbfa-46a4-bc97-547f86066bb2";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "7fa76c6c-73be-45b1-b031-0d9e0bbc88c4";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "39f5c1e2-bcb8-412a-aca9-fb676e646a95";

        #endregion IMPLEMENTATION
    }
}
