/*
 * Response contract returning the matching AccountingAccountType records as a list in one data
 * member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetAccountingAccountTypeResult
    {
        [DataMember]
        public List<AccountingAccountType> AccountingAccountType { get; set; }
    }
}
