using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Entidad sincronizada con cada instancia
    /// </summary>
    [Serializable]
    [DataContract]
    public class Tag : IdentityCatalogEntity
    {
        /// <summary>
        /// Entity
        /// </summary>
        [XmlIgnore]
        [NotMapped]
        [DataMember]
        public TagEntityFields TagEntityFields { get; set; }

        /// <summary>
        /// Unique instance identifier
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// Tag visual identifier
        /// </summary>
        [DataMember]
        public int VisualIdentifier { get; set; }

    }
}
