/*
 * Request contract extending IdentityWorkParams with a list of CultureFieldRelationship Guids
 * identifying the records to delete.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteCultureFieldRelationshipParams : IdentityWorkParams
    {
        [DataMember]
        public List<Guid> CultureFieldRelationshipIds { get; set; }
    }
}
