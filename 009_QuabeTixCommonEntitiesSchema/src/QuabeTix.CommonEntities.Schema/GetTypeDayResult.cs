/*
 * Response contract returning the TypeDay records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTypeDayResult
    {
        [DataMember]
        public List<TypeDay> TypeDay { get; set; }
    }
}
