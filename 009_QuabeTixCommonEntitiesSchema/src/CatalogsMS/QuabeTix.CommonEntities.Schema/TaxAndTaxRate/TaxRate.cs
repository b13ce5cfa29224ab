using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonEntities.Schema
{
    #region TaxRate
    /// <summary>
    /// Clase que representa la entidad TaxRate
    /// </summary>
    [DataContract]
    public class TaxRate : BaseEntity
    {
        /// <summary>
        /// MinimumValue
        /// </summary>
        [DataMember]
        public decimal MinimumValue { get; set; }

        /// <summary>
        /// MaximumValue
        /// </summary>
        [DataMember]
        public decimal MaximumValue { get; set; }

        /// <summary>
        /// TaxID
        /// </summary>
        [DataMember]
        public Guid TaxID { get; set; }

        /// <summary>
        /// FactorType
        /// </summary>
        [DataMember]
        public int FactorType { get; set; }

        /// <summary>
        /// ValueType
        /// </summary>
        [DataMember]
        public int ValueType { get; set; }

        /// <summary>
        /// Retention
        /// </summary>
        [DataMember]
        public bool Retention { get; set; }

        /// <summary>
        /// Transfer
        /// </summary>
        [DataMember]
        public bool Transfer { get; set; }

        /// <summary>
        /// Tax
        /// </summary>
        [DataMember]
        public virtual Tax Tax { get; set; }
    }
    #endregion
}
