/*
 * Result base holding a list of Snapshot items as its one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSnapshotsResultBase
    {
        [DataMember]
        public List<Snapshot> Snapshots { get; set; }
    }
}
