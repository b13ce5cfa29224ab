using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Modelo de Tipo de Impuestos
    /// </summary>
    [DataContract]
    public class TaxType : SchemaEntity
    {
        /// <summary>
        /// Identificador
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Nombre del tipo de impuesto
        /// </summary>
        [DataMember]
        [MaxLength(25)]
        public string Name { get; set; }

        /// <summary>
        /// Descripción del nombre del tipo de impuesto
        /// </summary>
        [DataMember]
        [MaxLength(100)]
        public string Description { get; set; }
    }
}
