/*
 * Request contract that lists the Guid identifiers of the currency configurations to delete.
 */
using System;

using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class DeleteCurrencyConfigurationParams

    {

        [DataMember()]

        public List<Guid> CurrencyConfigurationIds { get; set; }
    }
}
