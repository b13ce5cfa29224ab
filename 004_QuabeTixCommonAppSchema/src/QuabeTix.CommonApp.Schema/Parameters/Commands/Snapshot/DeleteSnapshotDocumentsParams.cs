/*
 * Request contract extending IdentityWorkParams with a list of SnapshotDocument Guids identifying
 * the targeted records.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteSnapshotDocumentsParams : IdentityWorkParams
    {
        [DataMember]
        public List<Guid> SnapshotDocumentsIds { get; set; }
    }
}
