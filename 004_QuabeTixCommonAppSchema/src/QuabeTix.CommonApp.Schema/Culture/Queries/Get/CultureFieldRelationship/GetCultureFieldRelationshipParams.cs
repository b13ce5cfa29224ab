/*
 * Request contract extending IdentityWorkParams with a filter held as an expression tree over
 * CultureFieldRelationship, not a compiled delegate.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCultureFieldRelationshipParams : IdentityWorkParams
    {
        [DataMember]
        public Expression<Func<CultureFieldRelationship, bool>> Expression { get; set; }
    }
}
