using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Modelo Base Impuestos Compuestos
    /// </summary>
    [DataContract]
    public class BaseCustomCompoundTaxes : IdentityCatalogEntity
    {
        /// <summary>
        /// Orijen de Impuesto
        /// </summary>
        [DataMember]
        public int SourceTaxID { get; set; }

        /// <summary>
        /// Impuestos Compuestos Base Relación
        /// </summary>
        [DataMember]
        public Guid CompoundTaxBaseID { get; set; }

        /// <summary>
        /// Instancia de empresa Relación
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }
        #region Propiedades de navegación

        /// <summary>
        /// Navegación a Origen de Impuestos
        /// </summary>
        [DataMember]
        public virtual SourceTax SourceTax { get; set; }


        #endregion
    }
}
