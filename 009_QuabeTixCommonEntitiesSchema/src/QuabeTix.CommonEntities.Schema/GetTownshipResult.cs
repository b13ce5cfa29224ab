/*
 * Response contract returning the Township records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTownshipResult
    {
        [DataMember]
        public List<Township> Township { get; set; }
    }
}
