/*
 * Request contract that lists the Guid identifiers of the currency fiscal relationships to delete,
 * under the generic member name Ids.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteCurrencyFiscalRelationshipsParams

    {

        [DataMember()]

        public List<Guid> Ids { get; set; }
    }
}
