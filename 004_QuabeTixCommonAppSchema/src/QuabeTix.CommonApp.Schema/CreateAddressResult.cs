/*
 * Result of address creation, carrying a list of Guid identifiers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateAddressResult
    {
        [DataMember]
        public List<Guid> ID { get; set; }
    }
}
