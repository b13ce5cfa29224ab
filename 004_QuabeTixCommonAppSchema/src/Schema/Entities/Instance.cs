/*
 * Persisted instance entity: IdentityCatalogEntity plus the Guid of its service.
 */
using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    public class Instance : IdentityCatalogEntity
    {
        [DataMember]
        public Guid ServiceId { get; set; }
    }
}
