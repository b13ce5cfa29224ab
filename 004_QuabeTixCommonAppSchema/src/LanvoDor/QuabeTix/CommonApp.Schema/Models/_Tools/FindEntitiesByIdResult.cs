/*
 * Returns the entity IDs found by an identifier lookup, as Guids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class FindEntitiesByIdResult
    {
        [DataMember]
        public List<Guid> EntityIds { get; set; }
    }
}
