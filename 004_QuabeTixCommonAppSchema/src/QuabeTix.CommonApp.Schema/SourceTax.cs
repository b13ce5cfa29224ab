using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Modelo de Origen de Impuestos
    /// </summary>
    [DataContract]
    public class SourceTax : SchemaEntity
    {
        /// <summary>
        /// Identificador
        /// </summary>
        [DataMember]
        public int ID { get; set; }
        /// <summary>
        /// Nombre de la fuente del Impuesto
        /// </summary>
        [DataMember]
        [MaxLength(25)]
        public string Name { get; set; }

        /// <summary>
        /// Descripción del nombre de la fuente del Impuesto
        /// </summary>
        [DataMember]
        [MaxLength(100)]
        public string Description { get; set; }
    }
}
