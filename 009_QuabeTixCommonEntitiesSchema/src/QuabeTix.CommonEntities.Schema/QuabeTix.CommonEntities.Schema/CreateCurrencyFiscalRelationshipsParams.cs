/*
 * Request contract that holds the currency fiscal relationship records to create, serialized as
 * one list member.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateCurrencyFiscalRelationshipsParams

    {

        [DataMember()]

        public List<CurrencyFiscalRelationships> CurrencyFiscalRelationships { get; set; }
    }
}
