/*
 * Request contract identifying TagEntityFields records by a list of Guids, implementing the
 * IInstanceIDParams interface.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteTagEntityFieldsParams : IInstanceIDParams
    {
        [DataMember]
        public List<Guid> TagEntityFieldsIds { get; set; }
    }
}
