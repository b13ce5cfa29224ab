/*
 * Wraps the TagRelationships records returned by a relationship query.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagRelationshipsResult
    {
        [DataMember]
        public List<TagRelationships> TagRelationships { get; set; }
    }
}
