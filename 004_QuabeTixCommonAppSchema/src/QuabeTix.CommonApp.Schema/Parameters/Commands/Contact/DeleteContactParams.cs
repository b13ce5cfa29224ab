/*
 * Request contract extending IdentityWorkParams with a list of contact Guids identifying target
 * records.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteContactParams : IdentityWorkParams
    {
        [DataMember]
        public List<Guid> ContactIds { get; set; }
    }
}
