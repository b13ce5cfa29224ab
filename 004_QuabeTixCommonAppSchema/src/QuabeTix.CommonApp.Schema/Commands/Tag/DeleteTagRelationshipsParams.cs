/*
 * Request contract identifying TagRelationships records by a list of Guids; it implements
 * IInstanceIDParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteTagRelationshipsParams : IInstanceIDParams
    {
        [DataMember]
        public List<Guid> TagRelationshipsIds { get; set; }
    }
}
