/*
 * Result contract holding one SnapshotDocument under the plural name SnapshotDocuments; it is null
 * unless assigned.
 */
using LanvoDor.Common.ManageException;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSnapshotDocumentsByIdResult
    {
        [DataMember]
        public SnapshotDocument SnapshotDocuments { get; set; }
    }
}
