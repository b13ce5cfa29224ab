/*
 * Request contract carrying a list of currency Guids so that several can be looked up in one call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByCurrencyIdParams
    {
        [DataMember]
        public List<Guid> CurrencyIds { get; set; }
    }
}
