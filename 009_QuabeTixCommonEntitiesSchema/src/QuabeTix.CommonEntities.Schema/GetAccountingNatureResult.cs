/*
 * Response contract that returns the AccountingNature records in a single list-valued data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetAccountingNatureResult
    {
        [DataMember]
        public List<AccountingNature> AccountingNature { get; set; }
    }
}
