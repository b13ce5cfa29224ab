/*
 * Request contract that lists the Guid identifiers of the accounting natures to delete.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteAccountingNatureParams

    {

        [DataMember()]

        public List<Guid> AccountingNatureIds { get; set; }
    }
}
