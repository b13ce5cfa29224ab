/*
 * Request contract carrying one filter expression that selects AccountingAccountCatalog records,
 * marked for data-contract serialization.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetAccountCatalogParams
    {
        [DataMember]
        public Expression<Func<AccountingAccountCatalog, bool>> Expression { get; set; }
    }
}
