using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LanvoDor.Common.Base.Schema;
using LanvoDor.CommonApp.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Description is NotMapped and XmlIgnore, so Entity Framework does not store it and
    /// XmlSerializer does not write it. It still travels as a DataMember.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SATProductServiceCatalog : DataEntityBase, IInstanceData<Guid>
    {
        /// <summary>
        /// Codigo de la descripción
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Padre de la descripción
        /// </summary>
        [DataMember]
        public string Parent { get; set; }

        /// <summary>
        /// identificador de la instancia
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// descripción
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [NotMapped]
        public string Description { get; set; }
    }
}
