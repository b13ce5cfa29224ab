using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una delegación
    /// </summary>
    [Serializable]
    [DataContract]
    public class Delegation : CatalogExtend
    {
        /// <summary>
        /// Código de la delegación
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
