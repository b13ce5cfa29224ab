/*
 * Data-contract request listing ThirdParty records to create. The second constructor stores the
 * identity-work Guid in the inherited IdentityWorkID.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateThirdPartyParams : IdentityWorkParams
    {
        [DataMember]
        public List<ThirdParty> ToCreate { set; get; }

        public CreateThirdPartyParams()
        {

        }

        /// <summary>
        /// Keeps the caller's list reference as is, so later changes to that list show through
        /// ToCreate.
        /// </summary>
        public CreateThirdPartyParams(List<ThirdParty> toCreate, Guid identityWorkID)
        {
            IdentityWorkID = identityWorkID;
            ToCreate = toCreate;
        }

    }
}
