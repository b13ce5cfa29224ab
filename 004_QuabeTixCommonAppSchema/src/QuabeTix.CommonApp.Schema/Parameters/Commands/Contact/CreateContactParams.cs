/*
 * Request contract extending IdentityWorkParams with a list of BaseContact entities sent in one
 * call.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateContactParams : IdentityWorkParams
    {
        [DataMember]
        public List<BaseContact> Contact { get; set; }
    }
}
