/*
 * Reply base that carries SnapshotSuscription records under SnapshotsSuscriptions;
 * GetAllSnapshotSuscriptionResult inherits from it.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class GetSnapshotSuscriptionsResultBase

    {

        [DataMember()]

        public List<SnapshotSuscription> SnapshotsSuscriptions { get; set; }
    }
}
