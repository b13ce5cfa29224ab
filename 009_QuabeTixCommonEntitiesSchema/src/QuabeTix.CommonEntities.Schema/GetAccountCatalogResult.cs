/*
 * Response contract returning the AccountingAccountCatalog records as a list in its single data
 * member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetAccountCatalogResult
    {
        [DataMember]
        public List<AccountingAccountCatalog> AccountCatalog { get; set; }
    }
}
