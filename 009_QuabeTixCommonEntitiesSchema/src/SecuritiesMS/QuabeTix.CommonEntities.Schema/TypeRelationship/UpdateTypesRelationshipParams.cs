/*
 * Carries TypeRelationship entries for an update, plus the members inherited from
 * IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateTypesRelationshipParams
    /// <summary>
    /// Parámetros de TypesRelationship
    /// </summary>    
    [DataContract]
    public class UpdateTypesRelationshipParams: IdentityWorkParams
    {
        /// <summary>
        /// The property name TypesRelationship differs from the element type TypeRelationship, and
        /// the property name is what gets serialized.
        /// </summary>
        [DataMember]
        public List<TypeRelationship> TypesRelationship { get; set; }
    }
    #endregion
}
