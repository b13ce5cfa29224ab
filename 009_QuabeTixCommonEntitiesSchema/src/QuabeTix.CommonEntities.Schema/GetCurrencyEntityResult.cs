/*
 * Response contract returning the CurrencyEntity records as a list in one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetCurrencyEntityResult
    {
        [DataMember]
        public List<CurrencyEntity> CurrencyEntity { get; set; }
    }
}
