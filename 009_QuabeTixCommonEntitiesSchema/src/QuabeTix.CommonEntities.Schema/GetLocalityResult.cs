/*
 * Response contract returning the matching Locality records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetLocalityResult
    {
        [DataMember]
        public List<Locality> Locality { get; set; }
    }
}
