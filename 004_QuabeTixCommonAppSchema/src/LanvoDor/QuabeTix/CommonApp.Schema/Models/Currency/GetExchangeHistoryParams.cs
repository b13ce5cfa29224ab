/*
 * Asks for exchange-rate history between a base currency and another currency, limited to the
 * listed years. It also implements IInstanceIDParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetExchangeHistoryParams : IInstanceIDParams
    {
        [DataMember]
        public List<int> Years { get; set; }

        [DataMember]
        public Guid BaseCurrencyEntityID { get; set; }

        [DataMember]
        public Guid CurrencyEntityID { get; set; }
    }
}
