/*
 * Response contract returning SnapshotSuscription records as a list; unlike the by-id and by-type
 * results, it does not derive from GetSnapshotSuscriptionResultBase.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetSnapshotSuscriptionResult
    {
        [DataMember]
        public List<SnapshotSuscription> SnapshotSuscription { get; set; }
    }
}
