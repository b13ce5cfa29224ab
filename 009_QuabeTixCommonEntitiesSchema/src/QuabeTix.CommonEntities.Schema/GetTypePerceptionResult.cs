/*
 * Response contract returning the TypePerception records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTypePerceptionResult
    {
        [DataMember]
        public List<TypePerception> TypePerception { get; set; }
    }
}
