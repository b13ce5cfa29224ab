/*
 * Request for the customer entities in one instance that match a LINQ predicate over
 * CustomerEntity, kept as an expression tree so it can be translated into a query.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class GetByExpressionCustomerEntityParams : IdentityWorkParams
    {
        [DataMember()]
        public Guid InstanceID { get; set; }

        [DataMember()]
        public Expression<Func<CustomerEntity, bool>> Expression { get; set; }
    }
}
