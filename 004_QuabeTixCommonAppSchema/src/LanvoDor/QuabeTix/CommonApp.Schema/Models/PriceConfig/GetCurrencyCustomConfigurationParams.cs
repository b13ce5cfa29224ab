/*
 * Carries an expression tree that selects which CurrencyCustomConfiguration records to read,
 * alongside the members inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCurrencyCustomConfigurationParams : IdentityWorkParams
    {

        [DataMember]
        public Expression<Func<CurrencyCustomConfiguration, bool>> Expression { get; set; }
    }
}
