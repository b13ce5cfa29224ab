/*
 * Result base holding a list of SnapshotDocument items, serialized as one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSnapshotsDocumentsResultBase
    {
        [DataMember]
        public List<SnapshotDocument> SnapshotsDocuments { get; set; }
    }
}
