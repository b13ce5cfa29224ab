using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;
using Common.Library.Public.CustomAnnotations;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa la tasa de un impuesto
    /// </summary>
    [DataContract]
    public class TaxRateBase : CatalogEntity
    {
        /// <summary>
		/// Gets or sets the code about the system tax.
		/// </summary>
        [DataMember]
        [MaxLength(3)]
        public string TaxCode { get; set; }


        /// <summary>
		/// Gets or sets the name about the system tax.
		/// </summary>
		[DataMember]
        [MaxLength(20)]
        public string TaxName { get; set; }

        /// <summary>
		/// Gets or sets the factor about the system tax.
		/// </summary>
		[DataMember]
        public decimal TaxFactor { get; set; }

        /// <summary>
		/// Identificados del tipo de impuesto.
		/// </summary>
		[DataMember]
        public int TaxTypeID { get; set; }

        /// <summary>
        /// Tipo de factor del impuesto.
        /// </summary>
        [DataMember]
        public int FactorType { get; set; }
        
        /// <summary>
        /// Entero que indica el tipo de impuesto (1:Transferido 2:Retenido)
        /// </summary>
        [DataMember]
        public int TaxLevelType { get; set; }  

        /// <summary>
		/// Gets or sets the reference information about the tax type.
		/// </summary>
		[DataMember]
        public virtual TaxType TaxType { get; set; }
    }
}
