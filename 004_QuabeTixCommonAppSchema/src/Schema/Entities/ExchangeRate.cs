using LanvoDor.Common.Base.Schema;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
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
