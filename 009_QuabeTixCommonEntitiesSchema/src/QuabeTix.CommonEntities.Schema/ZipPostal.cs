using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un código postal
    /// </summary>
    [Serializable]
    [DataContract]
    public class ZipPostal : CatalogExtend
    {
        /// <summary>
        /// Código Postal
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string ZipCode { get; set; }

        /// <summary>
        /// Código del Estado
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string CodeState { get; set; }

        /// <summary>
        /// Código de la Delegación
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string CodeDelegation { get; set; }

        /// <summary>
        /// Código de la Localidad
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string CodeLocality { get; set; }
    }
}
