/*
 * Generic serializable request holding a predicate expression tree over T for selecting units of
 * measure.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    [Serializable]
    public class GetUnitOfMeasureParams<T>: IdentityWorkParams
    {
        [DataMember]
        public virtual Expression<Func<T, bool>> Expression { set; get; }

        public GetUnitOfMeasureParams()
        {
        }
    }
}
