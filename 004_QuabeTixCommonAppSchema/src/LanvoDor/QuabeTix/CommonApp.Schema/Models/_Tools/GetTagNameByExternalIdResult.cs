/*
 * Wraps the TagRelated records returned for the requested external IDs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagNameByExternalIdResult
    {
        [DataMember]
        public List<TagRelated> TagsRelated { get; set; }
    }
}
