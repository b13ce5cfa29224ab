/*
 * Request contract extending IdentityWorkParams with a list of CultureFieldRelationship entities
 * to create in one call.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateCultureFieldRelationshipParams : IdentityWorkParams
    {
        [DataMember]
        public List<CultureFieldRelationship> CultureFieldRelationship { get; set; }
    }
}
