/*
 * Data-contract request carrying the list of third-party bank accounts to update, with
 * identity-work context from the base class.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateThirdPartyBankAccountParams : IdentityWorkParams
    {
        [DataMember]
        public List<ThirdPartyBankAccount> ThirdPartyBankAccount { set; get; }

        public UpdateThirdPartyBankAccountParams()
        {

        }

    }
}
