/*
 * Result contract holding a single CurrencyConfigurationOrDefault entry, null unless assigned.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCustomByPrimaryKeyOrDefaultResult
    {
        [DataMember]
        public CurrencyConfigurationOrDefault CurrencyConfigurationWithDefault { get; set; }
    }
}
