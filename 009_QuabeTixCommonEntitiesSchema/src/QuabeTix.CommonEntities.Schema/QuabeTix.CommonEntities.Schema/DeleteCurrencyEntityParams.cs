/*
 * Request contract that lists the Guid identifiers of the currency entities to delete.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteCurrencyEntityParams

    {

        [DataMember()]

        public List<Guid> CurrencyEntityIds { get; set; }
    }
}
