/*
 * Response contract returning TypeRelationship records as a list in a member named
 * TypesRelationship.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTypesRelationshipResult
    {
        [DataMember]
        public List<TypeRelationship> TypesRelationship { get; set; }
    }
}
