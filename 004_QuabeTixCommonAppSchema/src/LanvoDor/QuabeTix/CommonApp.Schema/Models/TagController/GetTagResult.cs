/*
 * Wraps the Tag records returned by a tag query, in the Tag list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagResult
    {
        [DataMember]
        public List<Tag> Tag { get; set; }
    }
}
