/*
 * Carries a LINQ expression tree that picks which ExchangeRate records to fetch, returning true
 * for each record that matches.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetExchangeRateParams : IInstanceIDParams
    {
        [DataMember]
        public Expression<Func<ExchangeRate, bool>> Expression { get; set; }
    }
}
