/*
 * Response contract returning BaseExchangeRate entries as a list in its ExchangeRate member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetBaseExchangeRateResult
    {
        [DataMember]
        public List<BaseExchangeRate> ExchangeRate { get; set; }
    }
}
