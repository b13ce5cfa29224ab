/*
 * Request contract carrying a single filter expression that selects AccountingNature records,
 * serialized as a data contract.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetAccountingNatureParams
    {
        [DataMember]
        public Expression<Func<AccountingNature, bool>> Expression { get; set; }
    }
}
