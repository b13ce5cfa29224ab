/*
 * Response contract returning the matching Unit records as a list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetUnitResult
    {
        [DataMember]
        public List<Unit> Unit { get; set; }
    }
}
