/*
 * Request contract with a filter expression over NIFLevel; it derives from IdentityWorkParams, so
 * it also carries that base's members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetNIFLevelParams:IdentityWorkParams
    {
        [DataMember]
        public Expression<Func<NIFLevel, bool>> Expression { get; set; }
    }
}
