/*
 * Wraps the SnapshotDocument records returned by a snapshot-document query, as one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSnapshotDocumentsResult
    {
        [DataMember]
        public List<SnapshotDocument> SnapshotDocuments { get; set; }
    }
}
