using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una Colonia
    /// </summary>
    [Serializable]
    [DataContract]
    public class Township : CatalogExtend
    {
        /// <summary>
        /// Código de la Colonia
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Code { get; set; }

        /// <summary>
        /// Código Postal de la Colonia
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string ZipCode { get; set; }
    }
}
