/*
 * Result contract returning the matched CurrencyCustomConfiguration entries as a list that stays
 * null unless assigned.
 */
using Common.Library.Interfaces;
using LanvoDor.Common.ManageException;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllCurrencyCustomResult
    {
        [DataMember]
        public List<CurrencyCustomConfiguration> CurrencyCustomConfiguration { get; set; }
    }
}
