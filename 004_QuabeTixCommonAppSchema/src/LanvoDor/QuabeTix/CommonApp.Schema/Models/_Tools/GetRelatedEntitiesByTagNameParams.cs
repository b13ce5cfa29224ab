/*
 * Requests the entities related to the named tags, with PagingParams choosing which page of
 * results comes back.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetRelatedEntitiesByTagNameParams : IInstanceIDParams
    {
        [DataMember]
        public List<string> Tags { get; set; }

        [DataMember]
        public PagingParams Paging { get; set; }
    }
}
