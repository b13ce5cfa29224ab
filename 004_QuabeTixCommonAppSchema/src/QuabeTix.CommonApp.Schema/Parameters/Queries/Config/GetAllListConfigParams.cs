/*
 * Query contract taking a string Key plus identity-work and instance Guids; it carries
 * IdentityWorkID itself instead of deriving from IdentityWorkParams.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class GetAllListConfigParams
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public Guid IdentityWorkID { get; set; }

        [DataMember]
        public Guid InstanceID { get; set; }
    }
}
