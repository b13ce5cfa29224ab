using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase estandar para catalogos con descripcion
    /// versión, revisión y fecha de vigencia
    /// </summary>
    [Serializable]
    [DataContract]
    public class CatalogExtend :CatalogEntity
    {
        /// <summary>
        /// Metodo que construye la clase
        /// </summary>
        public CatalogExtend ()
        {
            // DataContractSerializer does not run constructors. A deserialized object therefore
            // gets these defaults only if the payload supplies them; otherwise the values are
            // null.
            Version = "1.0";
            Review = "0";
        }

        /// <summary>
        /// Versión
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Version { get; set; }

        /// <summary>
        /// Revisión
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Review { get; set; }

        /// <summary>
        /// Fecha de vigencia Inicio
        /// </summary>
        [DataMember]
        public DateTime? StartDateValid { get; set; }

        /// <summary>
        /// Fecha de vigencia Fin
        /// </summary>
        [DataMember]
        public DateTime? EndDateValid { get; set; }
    }
}
