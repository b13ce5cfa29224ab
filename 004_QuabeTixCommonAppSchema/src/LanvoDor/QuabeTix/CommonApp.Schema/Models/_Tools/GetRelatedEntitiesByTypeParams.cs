/*
 * Requests the entities related to the given tag IDs, narrowed by a list of TagRelationTypeFilter
 * values.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetRelatedEntitiesByTypeParams : IInstanceIDParams
    {
        [DataMember]
        public List<Guid> TagIds { get; set; }
        [DataMember]
        public List<TagRelationTypeFilter> FilterTypes { get; set; }
    }
}
