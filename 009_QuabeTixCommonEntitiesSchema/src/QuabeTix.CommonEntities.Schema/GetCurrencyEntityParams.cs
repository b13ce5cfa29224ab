/*
 * Request contract carrying a single filter expression that selects CurrencyEntity records, with
 * no base class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetCurrencyEntityParams
    {
        [DataMember]
        public Expression<Func<CurrencyEntity, bool>> Expression { get; set; }
    }
}
