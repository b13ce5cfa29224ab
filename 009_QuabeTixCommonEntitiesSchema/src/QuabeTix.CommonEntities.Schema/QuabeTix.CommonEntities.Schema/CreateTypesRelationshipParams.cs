/*
 * Request contract for creating TypeRelationship items, sent under the member name
 * TypesRelationship beside the inherited IdentityWorkParams members.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateTypesRelationshipParams : IdentityWorkParams

    {

        [DataMember()]

        public List<TypeRelationship> TypesRelationship { get; set; }
    }
}
