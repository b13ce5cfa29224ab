/*
 * Wraps the Tag records found by a name lookup.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagByNameResult
    {
        [DataMember]
        public List<Tag> Tags { get; set; }
    }
}
