/*
 * Returns the SimpleExchangeRate entries found by a date query. Each entry carries an ID, a date,
 * a decimal rate and an integer Type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetExchangeRateCurrenciesDateResult
    {
        /// <summary>
        /// Starts Rates as an empty list rather than null, so callers can add to it or iterate it
        /// without a null check.
        /// </summary>
        public GetExchangeRateCurrenciesDateResult()
        {
            this.Rates = new List<SimpleExchangeRate>();
        }

        [DataMember]
        public List<SimpleExchangeRate> Rates { get; set; }
    }

    public class SimpleExchangeRate
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public decimal Rate { get; set; }

        [DataMember]
        public int Type { get; set; }
    }
}
