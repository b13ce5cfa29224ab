/*
 * Request contract extending IdentityWorkParams with a list of VersionCert entities, held under
 * Instance.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateVersionCertParams : IdentityWorkParams 
    {
        [DataMember]
        public List<VersionCert> Instance { get; set; }
    }
}
