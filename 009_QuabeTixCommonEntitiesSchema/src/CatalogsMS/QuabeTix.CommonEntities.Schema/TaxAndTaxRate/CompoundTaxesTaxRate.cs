using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonEntities.Schema
{
    #region CompoundTaxesTaxRate

    /// <summary>
    /// Clase que representa la entidad CompoundTaxesTaxRate
    /// </summary>
    [DataContract]
    public class CompoundTaxesTaxRate : BaseEntity
    {
        /// <summary>
        /// CompoundTaxBaseID
        /// </summary>
        [DataMember]
        public Guid CompoundTaxBaseID { get; set; }

        /// <summary>
        /// TaxRateBaseID
        /// </summary>
        [DataMember]
        public Guid TaxRateBaseID { get; set; }

        /// <summary>
        /// Formula
        /// </summary>
        [DataMember]
        [MaxLength(150)]
        public string Formula { get; set; }

        /// <summary>
        /// TaxSequence
        /// </summary>
        [DataMember]
        public int TaxSequence { get; set; }

        /// <summary>
        /// IsBreakdown
        /// </summary>
        [DataMember]
        public bool IsBreakdown { get; set; }

        /// <summary>
        /// CompoundTaxBase
        /// </summary>
        [DataMember]
        public virtual CompoundTaxBase CompoundTaxBase { get; set; }

        /// <summary>
        /// TaxRateBase
        /// </summary>
        [DataMember]
        public virtual TaxRateBase TaxRateBase { get; set; }
    }
    #endregion   
}
