
/*
 * Declares CertificateServiceConstants: one service id and permission ids for create, update, get
 * and delete, plus three more certificate operations, all const strings.
 */
namespace QuabeTix.CommonApp.Constants
{
    public class CertificateServiceConstants
    {
        public const string SERVICEID = "4399f6a4-edf1-4402-87fb-a1360616cd52";
        public const string PERMISSIONCREATEID = "9a6a1f42-cbc4-476a-bf84-2f61c7dd47d2";
        public const string PERMISSIONUPDATEID = "f2e0b79e-8e28-4949-b0d0-faf3e342deb6";
        public const string PERMISSIONGETID = "194ed50c-8f9a-40a8-a47b-2c911dc110c1";
        public const string PERMISSIONDELETEID = "94ba0125-75b2-4011-99a9-cc94d78ae839";
        /// <summary>
        /// These last three are upper-case hex while the earlier five are lower case, and an
        /// ordinal string comparison tells the two forms apart.
        /// </summary>
        public const string PERMISSIONGETCERTIFICATEDETAIL = "FEA98D71-1B16-47E3-9F4B-A4F8D8BC9899";
        public const string PERMISSIONSAVECERTIFICATEINBLOB = "10411148-9A86-47E7-8D7F-5CF5218A6FC7";
        public const string PERMISSITIONMATCHCERTIFICATEINFORMATION = "FD1CE658-FEB4-4D1F-B4BC-2292E56AADD3";
    }
}
