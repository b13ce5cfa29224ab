/*
 * Data-contract request naming a third party, an integer Type and a list of Guids to relate to it,
 * with instance and identity-work Guids inherited from IInstanceIDParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class RelatedWithThirdPartyParams : IInstanceIDParams
    {
        [DataMember]
        public Guid ThirdPartyID { set; get; }

        [DataMember]
        public int Type { set; get; }

        [DataMember]
        public List<Guid> ToRelated { set; get; }
        
        public RelatedWithThirdPartyParams()
        {

        }

        /// <summary>
        /// The first parameter has the same name as the property, which is why the property is set
        /// through this.
        /// </summary>
        public RelatedWithThirdPartyParams(
            Guid ThirdPartyID,
            int type,
            List<Guid> toRelated,
            Guid instanceID,
            Guid identityWorkID)
        {
            IdentityWorkID = identityWorkID;
            InstanceID = instanceID;
            // Without this., the parameter would be assigned to itself and the property would stay
            // empty.
            this.ThirdPartyID = ThirdPartyID;
            Type = type;
            ToRelated = toRelated;
        }

    }
}
