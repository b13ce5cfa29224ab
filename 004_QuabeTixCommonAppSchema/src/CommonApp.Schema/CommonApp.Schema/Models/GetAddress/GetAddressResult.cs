/*
 * Wraps the list of BaseAddress records that an address query returns.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAddressResult
    {
        [DataMember]
        public List<BaseAddress> Address { get; set; }
    }
}
