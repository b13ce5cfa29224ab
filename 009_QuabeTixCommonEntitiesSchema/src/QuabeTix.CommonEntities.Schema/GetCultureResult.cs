/*
 * Response contract returning the Culture records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetCultureResult
    {
        [DataMember]
        public List<Culture> Culture { get; set; }
    }
}
