/*
 * Returns exchange history split into banking and accounting lists. Each ExchangeHistory entry
 * groups one year's SimpleExchangeRate values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetExchangeHistoryResult
    {
        [DataMember]
        public List<ExchangeHistory> BankingHistory { get; set; }

        [DataMember]
        public List<ExchangeHistory> AccountingHistory { get; set; }
    }

    public class ExchangeHistory
    {
        [DataMember]
        public int Year { get; set; }

        [DataMember]
        public List<SimpleExchangeRate> Rates { get; set; }
    }
}
