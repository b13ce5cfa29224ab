/*
 * Request parameters for single-entity lookups: IdentityWorkParams plus the Guid of the wanted
 * entity and an IncludeDetail flag.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetByIdBaseParams : IdentityWorkParams
    {
        [DataMember]
        public Guid IdEntity { get; set; }
        [DataMember]
        public bool IncludeDetail { get; set; }

    }
}
