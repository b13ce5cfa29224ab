using System;
using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad de la clase de Etiqueta de tipo de documento
    /// </summary>
    [DataContract]
    public class TemplateTagDocumentType: BaseEntity
    {
        /// <summary>
        /// Identificador del tipo de documento.
        /// </summary>
        [DataMember]
        public Guid DocumentTypeID { get; set; }

        /// <summary>
        /// Identificador de la etiqueta de plantilla.
        /// </summary>
        [DataMember]
        public Guid TemplateTagID { get; set; }

        /// <summary>
        /// Gets or sets a Template Tag 
        /// </summary>
        [DataMember]
        public virtual TemplateTag TemplateTag { get; set; }

        /// <summary>
        /// Gets or sets a Document Type 
        /// </summary>
        [DataMember]
        public virtual DocumentTypeBase DocumentType { get; set; }
    }
}
