/*
 * Request contract that holds the currency configurations to create as one serialized list.
 */
using System.Collections.Generic;



using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateCurrencyConfigurationParams

    {

        [DataMember()]

        public List<CurrencyConfiguration> CurrencyConfiguration { get; set; }
    }
}
