/*
 * Reply that returns currency configurations as one CurrencyConfiguration list.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    public class GetAllCurrencyConfigurationResult

    {

        [DataMember()]

        public List<CurrencyConfiguration> CurrencyConfiguration { get; set; }
    }
}
