/*
 * Request contract that lists the Guid identifiers of the SnapshotSuscription records to delete.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteSnapshotSuscriptionParams

    {

        [DataMember()]

        public List<Guid> SnapshotSuscriptionIds { get; set; }
    }
}
