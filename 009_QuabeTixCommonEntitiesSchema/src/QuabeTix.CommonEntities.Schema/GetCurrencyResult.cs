/*
 * Response contract returning the matching Currency records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetCurrencyResult
    {
        [DataMember]
        public List<Currency> Currency { get; set; }
    }
}
