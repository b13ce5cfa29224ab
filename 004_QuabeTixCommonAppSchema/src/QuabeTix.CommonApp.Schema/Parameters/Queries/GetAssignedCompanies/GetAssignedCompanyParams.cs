/*
 * Query contract pairing a UserId with a list of ServiceIds and an optional string Code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class GetAssignedCompanyParams
    {
        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public List<Guid> ServiceIds { get; set; }

        [DataMember]
        public string Code { get; set; }
    }
}
