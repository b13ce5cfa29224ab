/*
 * Request contract naming a code and a date (Fecha) for which base exchange rates are requested.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetBaseExchangeRateParams
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public DateTime Fecha { get; set; }

    }
}
