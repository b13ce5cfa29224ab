using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Modelo Base Impuestos - Tasa
    /// </summary>
    public class BaseCustomTaxRate : IdentityCatalogEntity
    {
        /// <summary>
        /// Clave del Impuesto
        /// </summary>
        [DataMember]
        [MaxLength(3)]
        public string TaxCode { get; set; }

        /// <summary>
        /// Nombre del Impuesto
        /// </summary>
        [DataMember]
        [MaxLength(20)]
        public string TaxName { get; set; }

        /// <summary>
        /// Factor del Impuesto
        /// </summary>
        [DataMember]
        public decimal TaxFactor { get; set; }

        /// <summary>
        /// Tipo de Impuesto
        /// </summary>
        [DataMember]
        public int TaxTypeID { get; set; }

        /// <summary>
        /// Tipo de Factor
        /// </summary>
        [DataMember]
        public int FactorType { get; set; }

        /// <summary>
        /// Nivel de Impuesto
        /// </summary>
        [DataMember]
        public int TaxLevelType { get; set; }

        /// <summary>
        /// Orijen de Impuesto
        /// </summary>
        [DataMember]
        public int SourceTaxID { get; set; }

        /// <summary>
        /// Tasa de Impuestos
        /// </summary>
        [DataMember]
        public Guid TaxRateBaseID { get; set; }

        /// <summary>
        /// Instancia de empresa Relación
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }
        #region Propiedades de navegación

        /// <summary>
        /// Navegación a Tipo de Impuesto
        /// </summary>
        [DataMember]
        public virtual TaxType TaxType { get; set; }


        /// <summary>
        /// Navegación a Origen de Impuesto
        /// </summary>
        [DataMember]
        public virtual SourceTax SourceTax { get; set; }

        #endregion

    }
}
