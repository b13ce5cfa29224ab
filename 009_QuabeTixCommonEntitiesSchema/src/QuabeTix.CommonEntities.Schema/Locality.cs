using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa la Localidad
    /// </summary>
    [Serializable]
    [DataContract]
    public class Locality : CatalogExtend
    {
        /// <summary>
        /// Código de la Localidad
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Code { get; set; }

        /// <summary>
        /// Código del Estado
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string CodeState { get; set; }
    }
}
