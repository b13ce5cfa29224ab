/*
 * Wraps the Tag records found by an ID lookup.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagByIdResult
    {
        [DataMember]
        public List<Tag> Tags { get; set; }
    }
}
