/*
 * Holds Guid identifiers for transaction and snapshot validation policies, parsed from text when
 * the type is first initialized, plus a set of string policy constants. ExceptionFactory uses nine
 * of these Guids as keys to choose the exception reported when that policy fails.
 */
using System;

namespace QuabeTix.CommonApp.Constants
{
    public class PoliciesConstants
    {
        // Transaction Policies
        public static Guid PolicyTransactionId = new Guid("1D889EAD-8DAA-4363-B743-B89C13BA6BB6");
        public static Guid PolicyUser = new Guid("612F0077-7796-485C-A664-53CA1DDC219A");
        /// <summary>
        /// PolicySnaps, PolicySnapshotSuscription, PolicyType and PolicySnapshotDocuments have no
        /// entry in ExceptionFactory, so looking them up there returns null.
        /// </summary>
        public static Guid PolicySnaps = new Guid("CEDA2586-3614-4F14-93FF-D7D01E6432DF");
        public static Guid PolicyServiceId = new Guid("B31B9F37-AF12-4F9D-8495-2139EF271348");
        public static Guid PolicyCompany = new Guid("2CFF20DC-8027-405D-8034-D4DD97A60D23");
        public static Guid PolicyInstanceId = new Guid("1AB2EE99-8A90-446F-B265-4164C0715480");
        public static Guid PolicyAfterObjectId = new Guid("5F9D7037-2A30-4A78-A393-C427BCC7C815");
        public static Guid PolicyObjectId = new Guid("F568829A-C2CF-4A92-B28D-27A39492D7A0");
        public static Guid PolicyDescription = new Guid("E2465F51-3C2A-42E7-8A6B-1F25C76BC5E9");
        public static Guid PolicySnapshotSuscription = new Guid("56617383-4C1E-49CA-8FA6-49EAFDD071A4");
        public static Guid PolicyType = new Guid("1DAF6D29-B5F7-4181-A654-E5937B9EB9AF");
        public static Guid PolicySnapshotDocuments = new Guid("CB5C1FF3-9989-4928-93CE-89C4C1E97668");
        public static Guid PolicyDocument = new Guid("1A580D5A-C2D2-4F47-AD81-4778D93EED1B");

        /// <summary>
        /// These are strings, not Guids, so they cannot be passed to
        /// ExceptionFactory.GetExceptionByPolicyId.
        /// </summary>
        public const string PolicyCertificate = "";
        public const string PolicyItem = "";
        public const string PolicyAddress = "";
        public const string PolicyContact = "";
        public const string PolicyCustomCompoundTaxes = "";
        public const string PolicyBranchOffice = "";
        public const string PolicyCustomCompoundTaxesTaxRate = "";
        public const string PolicyCustomTaxRate = "";

    }
}
