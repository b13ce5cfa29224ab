/*
 * Sends a list of CurrencyCustomConfiguration records to be saved, alongside the IInstanceIDParams
 * members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class SetCurrencyCustomConfigurationParams : IInstanceIDParams
    {
        [DataMember]
        public List<CurrencyCustomConfiguration> CurrencyCustomConfiguration { get; set; }
    }
}
