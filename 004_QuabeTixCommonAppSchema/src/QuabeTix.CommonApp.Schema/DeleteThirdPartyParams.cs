/*
 * Data-contract request listing the Guids of third parties to delete within one instance and
 * identity-work context.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteThirdPartyParams : IdentityWorkParams
    {
        [DataMember]
        public List<Guid> ToDelete { set; get; }

        [DataMember]
        public Guid InstanceID { set; get; }

        public DeleteThirdPartyParams()
        {
        }

        /// <summary>
        /// Keeps the caller's list reference rather than copying the Guids.
        /// </summary>
        public DeleteThirdPartyParams(List<Guid> toDelete, Guid instanceID, Guid identityWorkID) 
        {
            IdentityWorkID = identityWorkID;
            InstanceID = instanceID;
            ToDelete = toDelete;
        }
    }
}
