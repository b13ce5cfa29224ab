/*
 * Query contract combining a CurrencyCustomKeyParams key with one CurrencyId Guid.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCustomByPrimaryKeyParams
    {
        [DataMember]
        public CurrencyCustomKeyParams Params { get; set; }

        [DataMember]
        public Guid CurrencyId { get; set; }
    }
}
