namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// These are const, so a changed value reaches callers only after they are rebuilt.
    /// </summary>
    public class ExchangeRateServiceConstants
    {
         public const string SERVICEID = "8339d3a2-b019-4c06-8faf-800d9bbeac24";
        public const string PERMISSIONCREATEID = "6b0fbfe4-9a16-4227-9b55-3daac5e814c8";
        public const string PERMISSIONUPDATEID = "c1aa13b5-46a6-4838-8de3-7bf6386fd00f";
        public const string PERMISSIONGETID = "73ba2285-0a9e-4c3e-9693-a6fd4b8e6f6c";
        public const string PERMISSIONDELETEID = "367e5b7b-f982-41fd-9c7e-8a2595bee6c4";

    }
}
