/*
 * Request to create addresses: IdentityWorkParams plus a list of BaseAddress items to store.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateAddressParams : IdentityWorkParams
    {
        [DataMember]
        public List<BaseAddress> Address { get; set; }
    }
}
