/*
 * Data-contract request that fetches all third parties of one instance. IdentityWorkID is
 * inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllThirdPartyParams : IdentityWorkParams
    {
        [DataMember]
        public Guid InstanceID { set; get; }

        public GetAllThirdPartyParams()
        {
        }

        /// <summary>
        /// The second argument becomes the inherited IdentityWorkID.
        /// </summary>
        public GetAllThirdPartyParams(Guid instanceID, Guid idenityWorkID) 
        {
            IdentityWorkID = idenityWorkID;
            InstanceID = instanceID;
        }
    }
}
