/*
 * Request contract carrying a single filter expression that selects CurrencyConfiguration records,
 * with no base class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetCurrencyConfigurationParams
    {
        [DataMember]
        public Expression<Func<CurrencyConfiguration, bool>> Expression { get; set; }
    }
}
