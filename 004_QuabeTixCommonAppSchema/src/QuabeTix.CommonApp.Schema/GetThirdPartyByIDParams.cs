/*
 * Data-contract request that selects one third party by its ID within an instance, with the
 * identity-work Guid inherited from the base class.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetThirdPartyByIDParams : IdentityWorkParams
    {
        [DataMember]
        public Guid ID { set; get; }

        [DataMember]
        public Guid InstanceID { set; get; }

        public GetThirdPartyByIDParams()
        {
        }

        /// <summary>
        /// The parameter order is ID, instance, identity work; all three are Guids, so swapped
        /// arguments still compile.
        /// </summary>
        public GetThirdPartyByIDParams(
            Guid id, 
            Guid instanceID, 
            Guid identiyWorkID)
        {
            ID = id;
            InstanceID = instanceID;
            IdentityWorkID = identiyWorkID;
        }
    }
}
