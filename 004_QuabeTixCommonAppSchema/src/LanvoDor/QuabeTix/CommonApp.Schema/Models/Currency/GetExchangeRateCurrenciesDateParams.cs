/*
 * Asks for the exchange rates on one date between a base currency and another currency, each given
 * by its entity ID.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetExchangeRateCurrenciesDateParams : IInstanceIDParams
    {
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public Guid BaseCurrencyEntityID { get; set; }

        [DataMember]
        public Guid CurrencyEntityID { get; set; }
    }
}
