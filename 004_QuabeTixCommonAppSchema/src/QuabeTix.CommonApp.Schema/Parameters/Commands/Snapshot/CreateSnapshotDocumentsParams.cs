/*
 * Request contract extending IdentityWorkParams with a list of SnapshotDocument entities sent in
 * one call.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;


namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateSnapshotDocumentsParams : IdentityWorkParams
    {
        [DataMember]
        public List<SnapshotDocument> SnapshotDocuments { get; set; }
    }
}
