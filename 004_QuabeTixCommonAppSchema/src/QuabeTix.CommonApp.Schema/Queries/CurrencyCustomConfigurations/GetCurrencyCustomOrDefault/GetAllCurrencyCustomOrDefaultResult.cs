/*
 * Result contract returning a list of CurrencyConfigurationOrDefault entries; the list is null
 * unless assigned.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Common.Library.Interfaces;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllCurrencyCustomOrDefaultResult
    {
        [DataMember]
        public List<CurrencyConfigurationOrDefault> CurrencyConfigurationOrDefault { get; set; }
    }
}
