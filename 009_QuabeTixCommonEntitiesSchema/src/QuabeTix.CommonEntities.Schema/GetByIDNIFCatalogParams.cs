/*
 * Defines GetByIdBaseParams, a shared request shape of an entity Guid plus an IncludeDetail flag,
 * and GetByIdNIFCatalogParams, which reuses it without adding members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIdBaseParams:IdentityWorkParams
    {
        [DataMember]
        public Guid IdEntity { get; set; }

        [DataMember]
        public bool IncludeDetail { get; set; }
    }

    [DataContract]
    public class GetByIdNIFCatalogParams : GetByIdBaseParams
    {
    }
}
