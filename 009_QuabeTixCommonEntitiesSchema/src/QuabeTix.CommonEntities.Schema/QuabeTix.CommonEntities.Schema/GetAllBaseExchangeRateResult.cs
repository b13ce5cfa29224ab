/*
 * Reply contract that returns base exchange rates as one ExchangeRate list.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class GetAllBaseExchangeRateResult

    {

        [DataMember()]

        public List<BaseExchangeRate> ExchangeRate { get; set; }


    }
}
