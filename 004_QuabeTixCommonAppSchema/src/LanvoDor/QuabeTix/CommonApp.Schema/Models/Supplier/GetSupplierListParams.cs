/*
 * Asks for the suppliers of one instance that satisfy an expression tree over Supplier.
 * IdentityWorkParams supplies the inherited members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetSupplierListParams : IdentityWorkParams
    {
        [DataMember]
        public Expression<Func<Supplier, bool>> Expression { get; set; }

        [DataMember]
        public Guid InstanceID { get; set; }
    }
}
