/*
 * Reply base that carries a single SnapshotSuscription rather than a list.
 */
using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class GetSnapshotSuscriptionResultBase

    {

        [DataMember()]

        public SnapshotSuscription SnapshotSuscription { get; set; }
    }
}
