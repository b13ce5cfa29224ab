/*
 * Request contract carrying one Type string for a by-type snapshot subscription lookup.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetSnapshotSuscriptionByTypeParams
    {
        [DataMember]
        public String Type { get; set; }
    }
}
