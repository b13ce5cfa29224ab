/*
 * Data-contract request naming a third-party bank account, an integer Type and a list of Guids to
 * relate to that account. Instance and identity-work Guids come from IInstanceIDParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class RelatedWithThirdPartyBankAccountParams : IInstanceIDParams
    {
        [DataMember]
        public Guid ThirdPartyBankAccountID { set; get; }

        [DataMember]
        public int Type { set; get; }

        /// <summary>
        /// The Guids to be linked to the account.
        /// </summary>
        [DataMember]
        public List<Guid> ToRelated { set; get; }

        public RelatedWithThirdPartyBankAccountParams()
        {

        }

        /// <summary>
        /// Sets the inherited identity-work and instance Guids, then the account, Type and the
        /// list. The list is kept by reference, not copied.
        /// </summary>
        public RelatedWithThirdPartyBankAccountParams(
            Guid thirdPartyBankAccountID,
            int type,
            List<Guid> toRelated,
            Guid instanceID,
            Guid identityWorkID)
        {
            IdentityWorkID = identityWorkID;
            InstanceID = instanceID;
            ThirdPartyBankAccountID = thirdPartyBankAccountID;
            Type = type;
            ToRelated = toRelated;
        }
    }
}
