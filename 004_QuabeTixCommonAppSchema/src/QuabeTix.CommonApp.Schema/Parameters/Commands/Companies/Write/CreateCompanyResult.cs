/*
 * Result contract returning OwnerID and InstanceID; either stays Guid.Empty if never assigned.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class CreateCompanyResult
    {
        [DataMember]
        public Guid OwnerID { get; set; }

        [DataMember]
        public Guid InstanceID { get; set; }
    }
}
