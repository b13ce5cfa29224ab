/*
 * Requests the contacts of one instance and user that satisfy an expression tree over BaseContact,
 * plus the inherited IdentityWorkParams members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetContactParams : IdentityWorkParams
    {
        [DataMember]
        public Guid InstanceID { get; set; }

        [DataMember]
        public Guid UserID { get; set; }

        [DataMember]
        public Expression<Func<BaseContact, bool>> Expression { get; set; }
    }
}
