/*
 * Summary form of the tag-related entity request. It takes a list of identifiers, extra arguments
 * in the string SerilizedArguments, and PagingParams for paging.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagRelatedEntitySummaryByIdParams : IInstanceIDParams
    {
        [DataMember]
        public List<Guid> Identifiers { get; set; }
        [DataMember]
        public string SerilizedArguments { get; set; }
        [DataMember]
        public PagingParams Paging { get; set; }
    }
}
