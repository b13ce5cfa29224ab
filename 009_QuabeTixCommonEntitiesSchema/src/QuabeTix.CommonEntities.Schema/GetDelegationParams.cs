/*
 * Request contract with a predicate expression over Delegation; it derives from
 * IdentityWorkParams, so it also carries that base's members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDelegationParams : IdentityWorkParams
    {
        public Expression<Func<Delegation, bool>> predicate { get; set; }
    }
}
