/*
 * Response contract returning the matching Country records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetCountryResult
    {
        [DataMember]
        public List<Country> Country { get; set; }
    }
}
