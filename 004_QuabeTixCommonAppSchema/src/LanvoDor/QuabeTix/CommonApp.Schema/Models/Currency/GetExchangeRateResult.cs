/*
 * Wraps the ExchangeRate records that a rate query returns, as one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetExchangeRateResult
    {
        [DataMember]
        public List<ExchangeRate> ExchangeRate { get; set; }
    }
}
