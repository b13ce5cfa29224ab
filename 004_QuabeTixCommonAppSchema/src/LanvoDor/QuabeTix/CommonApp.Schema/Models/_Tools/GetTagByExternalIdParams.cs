/*
 * Requests the tags linked to one external Guid, given in ID, alongside the IInstanceIDParams
 * members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagByExternalIdParams : IInstanceIDParams
    {
        [DataMember]
        public Guid ID { get; set; }
    }
}
