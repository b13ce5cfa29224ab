
/*
 * Holds fixed GUID-formatted strings that identify a certificate service and its permissions.
 */
namespace QuabeTix.CommonApp.Constants
{
    public class CertificateServiceConstants
    {
        /// <summary>
        /// These are const, so each value is compiled into any assembly that references it, and
        /// changing one means rebuilding those callers.
        /// </summary>
        public const string SERVICEID = "2ef7b0a9-bcec-47c2-b91c-cff93b919226";
        public const string PERMISSIONCREATEID = "857fe2ff-c5f0-47ea-880b-82d0d9a16834";
        public const string PERMISSIONUPDATEID = "bd3a170f-57d7-44f0-93b7-06a9092d3516";
        public const string PERMISSIONGETID = "018d7227-b6f3-41c5-a9f2-0b0a32d03b9f";
        public const string PERMISSIONDELETEID = "9a28a34f-167e-4600-838a-7f5307dcb052";
        /// <summary>
        /// From here on the hex is uppercase, so an ordinal string comparison is case-sensitive
        /// against these values.
        /// </summary>
        public const string PERMISSIONGETCERTIFICATEDETAIL = "FEA98D71-1B16-47E3-9F4B-A4F8D8BC9899";
        public const string PERMISSIONSAVECERTIFICATEINBLOB = "10411148-9A86-47E7-8D7F-5CF5218A6FC7";
        public const string PERMISSITIONMATCHCERTIFICATEINFORMATION = "FD1CE658-FEB4-4D1F-B4BC-2292E56AADD3";
    }
}
