/*
 * Result contract returning a list of CultureFieldRelationship entities; the list is null unless
 * assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCultureFieldRelationshipResult
    {
        [DataMember]
        public List<CultureFieldRelationship> CultureFieldRelationship { get; set; }
    }
}
