/*
 * Generic request contract carrying an expression tree predicate over T; the virtual member can be
 * overridden by derived contracts.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class GetCustomDocumentTypeParams<T> : IdentityWorkParams
    {
        [DataMember]
        public virtual Expression<Func<T, bool>> Expression { get; set; }
    }
}
