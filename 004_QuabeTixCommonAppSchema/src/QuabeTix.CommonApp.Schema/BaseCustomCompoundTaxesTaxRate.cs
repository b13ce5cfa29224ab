using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Modelo Base Impuestos Compuestos - Tasa
    /// </summary>
    [DataContract]
    public class BaseCustomCompoundTaxesTaxRate : DataEntityBase
    {
        /// <summary>
        /// Identificación del Impuesto Compuesto
        /// </summary>
        [DataMember]
        public Guid CustomCompoundTaxesID { get; set; }

        /// <summary>
        /// Identificación de la Tasa de Impuesto
        /// </summary>
        [DataMember]
        public Guid CustomTaxRateID { get; set; }

        /// <summary>
        /// Fórmula
        /// </summary>
        [DataMember]
        [MaxLength(150)]
        public string Formula { get; set; }

        /// <summary>
        /// Secuencia del Impuesto
        /// </summary>
        [DataMember]
        public int TaxSequence { get; set; }

        /// <summary>
        /// Si es desglosado
        /// </summary>
        [DataMember]
        public bool IsBreakdown { get; set; }

        /// <summary>
        /// Instancia de empresa Relación
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }
        #region Propiedades de navegación
        /// <summary>
        /// Navegación a Impuesto Compuesto
        /// </summary>
        [DataMember]
        public virtual BaseCustomCompoundTaxes CustomCompoundTaxes { get; set; }
        /// <summary>
        /// Navegación a Tasa de Impuestos
        /// </summary>
        [DataMember]
        public virtual BaseCustomTaxRate CustomTaxRate { get; set; }

        #endregion
    }
}
