/*
 * Request contract extending IdentityWorkParams with a list of Instance entities sent together.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateInstanceParams : IdentityWorkParams
    {
        [DataMember]
        public List<Instance> Instance { get; set; }
    }
}
