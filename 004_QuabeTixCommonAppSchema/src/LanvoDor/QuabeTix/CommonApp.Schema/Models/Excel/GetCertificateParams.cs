/*
 * Generic request whose expression tree over T selects certificate records. The property is
 * virtual, so subclasses may override it.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract, Serializable]
    public class GetCertificateParams<T> : IdentityWorkParams
    {
        [DataMember]
        public virtual Expression<Func<T, bool>> Expression { get; set; }
    }
}
