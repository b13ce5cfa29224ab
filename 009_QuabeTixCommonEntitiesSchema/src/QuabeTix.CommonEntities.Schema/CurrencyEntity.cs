using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una moneda 
    /// </summary>
    [Serializable]
    [DataContract]
    public class CurrencyEntity : CatalogEntity
    {
        /// <summary>
        /// Obtiene y establece el código de la moneda (MXN|USD|EUR)
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Code { get; set; }
    }
}
