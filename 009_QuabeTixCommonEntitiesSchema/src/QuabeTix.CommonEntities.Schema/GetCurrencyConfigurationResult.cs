/*
 * Response contract returning the CurrencyConfiguration records as a list in its one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetCurrencyConfigurationResult
    {
        [DataMember]
        public List<CurrencyConfiguration> CurrencyConfiguration { get; set; }
    }
}
