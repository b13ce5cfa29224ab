/*
 * Requests the TagRelationships records that satisfy an expression tree. IncludeDetail chooses
 * whether detail is loaded, and PagingParams controls the pages.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagRelationshipsParams : IInstanceIDParams
    {
        [DataMember]
        public Expression<Func<TagRelationships, bool>> Expression { get; set; }

        [DataMember]
        public bool IncludeDetail { get; set; }

        [DataMember]
        public PagingParams Paging { get; set; }
    }
}
