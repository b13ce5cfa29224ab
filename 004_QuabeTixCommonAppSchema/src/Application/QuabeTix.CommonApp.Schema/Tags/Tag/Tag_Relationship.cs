using LanvoDor.Common.Base.Schema;
using LanvoDor.CommonApp.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase para contener el identificador de otras entidades
    /// </summary>
    [Serializable]
    [DataContract]
    public class TagRelationships : DataEntityBase, IInstanceData<Guid>
    {
        /// <summary>
        /// Guid del tipo de la entidad
        /// </summary>
        [DataMember]
        public Guid TypeEntityID { get; set; }

        /// <summary>
        /// Identificador externo
        /// </summary>
        [DataMember]
        public Guid ExternalID { get; set; }

        /// <summary>
        /// Instancia de la entidad
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// Identificador del tag
        /// </summary>
        [DataMember]
        public Guid TagID { get; set; }

        /// <summary>
        /// Navigation to the tag named by TagID. It is virtual so an Entity Framework proxy may
        /// load it lazily. Because it is a DataMember, a loaded tag is serialized with the
        /// relationship.
        /// </summary>
        [DataMember]
        public virtual Tag Tag { get; set; }
    }
}
