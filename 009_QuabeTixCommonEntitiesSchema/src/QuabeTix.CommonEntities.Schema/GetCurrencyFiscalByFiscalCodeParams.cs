/*
 * Request contract carrying a list of fiscal code strings so that several can be looked up in one
 * call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByFiscalCodeParams
    {
        [DataMember]
        public List<String> FiscalCodes { get; set; }
    }
}
