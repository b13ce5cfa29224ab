/*
 * Response contract returning the matching State records as a list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetStateResult
    {
        [DataMember]
        public List<State> State { get; set; }
    }
}
