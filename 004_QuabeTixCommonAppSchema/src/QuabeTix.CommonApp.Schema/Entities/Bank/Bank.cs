using System;
using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable()]
    [DataContract()]
    public class Bank : IdentityCatalogEntity
    {
        [DataMember()]
        public string FiscalCode { get; set; }
        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public string RFC { get; set; }
    }
}
