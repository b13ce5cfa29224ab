/*
 * Request contract extending IdentityWorkParams with a list of Snapshot entities sent together.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateSnapshotParams : IdentityWorkParams
    {
        [DataMember]
        public List<Snapshot> Snapshot { get; set; }
    }
}
