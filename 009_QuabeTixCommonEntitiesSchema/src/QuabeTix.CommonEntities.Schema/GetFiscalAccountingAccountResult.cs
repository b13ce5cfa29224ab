/*
 * Response contract returning FiscalAcountingAccount records as a list in one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetFiscalAcountingAccountResult
    {
        [DataMember]
        public List<FiscalAcountingAccount> FiscalAcountingAccount { get; set; }
    }
}
