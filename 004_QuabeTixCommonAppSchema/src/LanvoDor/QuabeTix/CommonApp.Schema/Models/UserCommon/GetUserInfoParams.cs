/*
 * Asks for one user's details by identity ID. Callers can use either constructor.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract, Serializable]
    public class GetUserInfoParams
    {
        public GetUserInfoParams() { }
        public GetUserInfoParams(Guid identityID) { this.IdentityID = identityID; }
        [DataMember]
        public Guid IdentityID { get; set; }
    }
}
