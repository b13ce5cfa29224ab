/*
 * Request contract pairing a single TagId with a list of ExternalIds; it implements
 * IInstanceIDParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteTagRelationParams : IInstanceIDParams
    {
        [DataMember]
        public Guid TagId { get; set; }
        [DataMember]
        public List<Guid> ExternalIds { get; set; }
    }
}
