/*
 * Response contract returning the NIFLevel records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetNIFLevelResult
    {
        [DataMember]
        public List<NIFLevel> NIFLevel { get; set; }
    }
}
