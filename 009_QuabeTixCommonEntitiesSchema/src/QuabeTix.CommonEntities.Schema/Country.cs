using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un País
    /// </summary>
    [Serializable]
    [DataContract]
    public class Country : CatalogExtend
    {
        /// <summary>
        /// Código del País
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Code { get; set; }
    }
}
