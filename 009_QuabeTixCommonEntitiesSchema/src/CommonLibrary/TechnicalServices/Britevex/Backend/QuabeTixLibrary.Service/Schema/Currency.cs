using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una moneda de forma simple con propiedades basicas 
    /// </summary>
    public class Currency : CatalogExtend
    {
        /// <summary>
        /// Obtiene y establece El codigo de la moneda
        /// </summary>
        [DataMember]
        [MaxLength(3)]
        public string Code { get; set; }


        /// <summary>
        /// Obtiene y establece El numero de decimales
        /// </summary>
        [DataMember]
        public int Decimal { get; set; }


        /// <summary>
        /// Obtiene y establece el porcentaje a descontar de la moneda
        /// </summary>
        [DataMember]
        public decimal Percent { get; set; }
    }
}
