using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Esta clase representa una plantilla de reporte
    /// </summary>
    public class ReportTemplate: BaseEntity
    {
        /// <summary>
        /// Contenido del archivo
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [NotMapped]
        public byte[] FileContent { get; set; }

        /// <summary>
        /// Nombre
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Ruta donde se encuentra el archivo
        /// </summary>
        [DataMember]
        public string URI { get; set; }

        /// <summary>
        /// Se especifica el origen de la plantilla dependiendo de la aplicación o el origen
        /// Ejemplos: Restricciones, MainSelector
        /// </summary>
        [DataMember]
        public string DataOrigin { get; set; }
    }
}
