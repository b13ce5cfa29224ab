/*
 * Request contract extending IdentityWorkParams with a list of ExchangeRate entities, sent
 * together in one request.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateExchangeRateParams : IdentityWorkParams
    {
        [DataMember]
        public List<ExchangeRate> ExchangeRate { get; set; }
    }
}
