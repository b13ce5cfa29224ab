using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad de la clase de Etiqueta
    /// </summary>
    [DataContract]
    public class TemplateTagType : BaseEntity
    {
        /// <summary>
        /// Nombre de la entidad
        /// </summary>
        [DataMember]
        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// Descripcion de la entidad
        /// </summary>
        [DataMember]
        [MaxLength(250)]
        public string Description { get; set; }
    }
}
