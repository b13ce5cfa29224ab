/*
 * Returns the CurrencyCustomConfiguration records matched by a configuration query, as one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCurrencyCustomConfigurationResult
    {
        [DataMember]
        public List<CurrencyCustomConfiguration> CurrencyCustomConfiguration { get; set; }
    }
}
