/*
 * Request contract extending IdentityWorkParams with a list of CurrencyCustomConfiguration
 * entities sent together in one call.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateCurrencyCustomConfigurationParams : IdentityWorkParams
    {
        [DataMember]
        public List<CurrencyCustomConfiguration> CurrencyCustomConfiguration { get; set; }
    }
}
