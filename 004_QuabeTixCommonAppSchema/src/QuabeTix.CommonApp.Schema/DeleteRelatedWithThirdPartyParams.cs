/*
 * Data-contract request that identifies a third party and an integer Type, together with the
 * inherited instance and identity-work Guids.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteRelatedWithThirdPartyParams : IInstanceIDParams
    {
        [DataMember]
        public Guid ThirdPartyID { set; get; }

        [DataMember]
        public int Type { set; get; }

        public DeleteRelatedWithThirdPartyParams()
        {

        }

        /// <summary>
        /// Sets the inherited IdentityWorkID and InstanceID first, then this class's two members.
        /// </summary>
        public DeleteRelatedWithThirdPartyParams(
            Guid thirdPartyID,
            int type,
            Guid instanceID,
            Guid identityWorkID
            )
        {
            IdentityWorkID = identityWorkID;
            InstanceID = instanceID;
            ThirdPartyID = thirdPartyID;
            Type = type;
        }
    }
}
