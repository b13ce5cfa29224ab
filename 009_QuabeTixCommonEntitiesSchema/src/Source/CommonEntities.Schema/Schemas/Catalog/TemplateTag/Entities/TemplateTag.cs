using System;
using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad de la clase de Etiqueta de platilla
    /// </summary>
    [DataContract]
    public class TemplateTag : BaseEntity
    {

        /// <summary>
        /// Gets or sets the template tag type key.
        /// </summary>
        [DataMember]
        public Guid TemplateTagTypeID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [DataMember]
        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [DataMember]
        [MaxLength(250)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Template tag property.
        /// </summary>
        /// <value>The Template tag property.</value>
        [DataMember]
        [MaxLength(100)]
        public string Property { get; set; }

        /// <summary>
        /// Determina si la etiqueta es multiple
        /// </summary>
        [DataMember]
        public bool multiple { get; set; }

        /// <summary>
        /// Gets or sets a Template Tag Type 
        /// </summary>
        [DataMember]
        public virtual TemplateTagType TemplateTagType { get; set; }
    }
}
