/*
 * Returns a user's identity ID, phone number, two-factor flag and a pending code string. The
 * parameterless constructor leaves every field at its default, while the other sets all four at
 * once.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract, Serializable]
    public class GetUserInfoResult
    {
        public GetUserInfoResult() { }
        public GetUserInfoResult(Guid identityID, string phoneNumber, bool twoFactorAuth, string pendingCode)
        {
            this.IdentityID = identityID;
            this.PhoneNumber = phoneNumber;
            this.TwoFactorAuth = twoFactorAuth;
            this.PendingCode = pendingCode;
        }

        [DataMember]
        public Guid IdentityID { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public bool TwoFactorAuth { get; set; }

        [DataMember]
        public string PendingCode { get; set; }
    }
}
