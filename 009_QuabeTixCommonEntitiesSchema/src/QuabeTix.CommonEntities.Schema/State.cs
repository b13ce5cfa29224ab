using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un Estado
    /// </summary>
    [Serializable]
    [DataContract]
    public class State : CatalogExtend
    {
        /// <summary>
        /// Código del Estado
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Code { get; set; }

        /// <summary>
        /// Código del País
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string CodeCountry { get; set; }
    }
}
