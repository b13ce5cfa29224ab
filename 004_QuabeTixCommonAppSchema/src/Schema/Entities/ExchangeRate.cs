/*
 * Persisted entity for one exchange rate from a base currency to another currency on a date.
 */
using LanvoDor.Common.Base.Schema;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    [Microsoft.EntityFrameworkCore.Index(nameof(company), nameof(InstanceID), nameof(BaseCurrencyEntityID), nameof(CurrencyEntityID), nameof(Date), nameof(Type), IsUnique = true, Name = "IX_BaseCurre_Currency_Date_Type")]
    public class ExchangeRate : DataEntityBase
    {
        [DataMember]
        public Guid BaseCurrencyEntityID { get; set; }

        [DataMember]
        public Guid CurrencyEntityID { get; set; }

        [DataMember]
        public DateTime CreationDate { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public decimal Rate { get; set; }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public Guid InstanceID { get; set; }
    }
}
