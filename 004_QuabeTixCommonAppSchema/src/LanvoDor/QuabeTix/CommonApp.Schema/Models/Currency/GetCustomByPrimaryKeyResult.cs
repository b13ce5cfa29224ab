/*
 * Holds the one CurrencyCustomConfiguration returned by a primary-key lookup.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCustomByPrimaryKeyResult
    {
        [DataMember]
        public CurrencyCustomConfiguration CurrencyCustomConfiguration { get; set; }
    }
}
