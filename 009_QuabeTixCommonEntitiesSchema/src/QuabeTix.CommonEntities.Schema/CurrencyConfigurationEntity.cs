using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa la configuración de una moneda
    /// </summary>
    [Serializable]
    [DataContract]
    public class CurrencyConfiguration :BaseEntity
    {
        /// <summary>
        /// Obtiene y establece el símbolo de la moneda
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string Symbol { get; set; }

        /// <summary>
        /// Obtiene y establece la precisión 
        /// </summary>
        [DataMember]
        [Column(TypeName = "int")]
        public int Precision { get; set; }

        /// <summary>
        /// Obtiene y establece la precisión del tipo de cambio
        /// </summary>
        [DataMember]
        [Column(TypeName = "int")]
        public int ExchangePrecision { get; set; }

        /// <summary>
        /// Obtiene y establece la posición del símbolo (inicio = 1|final = 2)
        /// </summary>
        [DataMember]
        [Column(TypeName = "int")]
        public int SymbolPosition { get; set; }

        /// <summary>
        /// Obtiene y establece el nombre singular de la moneda
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string SingularName { get; set; }

        /// <summary>
        /// Obtiene y establece el nombre plural de la moneda
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string PluralName { get; set; }

        /// <summary>
        /// Obtiene y establece el texto colocado al final de una cantidad
        /// </summary>
        [DataMember]
        [DataType(DataType.Text)]
        public string AmountDescription { get; set; }

        /// <summary>
        /// Obtiene y establece el Id de la moneda a la que hace referencia la configuración
        /// </summary>
        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid CurrencyEntityID { get; set; }

        /// <summary>
        /// Obtiene y establece la fecha de creación
        /// </summary>
        [DataMember]
        [Column(TypeName = "datetime2")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Obtiene la moneda asociada a la configuración
        /// </summary>
        [DataMember]
        public virtual CurrencyEntity Currency { get; set; }
    }
}
