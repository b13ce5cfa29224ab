/*
 * Data-contract record of an exchange rate: currency, code, numeric value, creation date and an
 * integer status, each exposed as a data member.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using LanvoDor.Common.Base.Schema;
    using System.Runtime.Serialization;

    [DataContract]
    public class BaseExchangeRate : BaseEntity
    {
        [DataMember]
        public string Currency { get; set; }
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public double Value { get; set; }
        [DataMember]
        public DateTime CreateDate { get; set; }
        [DataMember]
        public int StatusID { get; set; }
    }
}
