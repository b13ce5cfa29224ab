/*
 * Catalog entity that holds one numeric rate and ties it to a Tax through that tax's GUID key.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using LanvoDor.Common.Base.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class TaxRate : CatalogEntity
    {
        #region DataMembers

        /// <summary>
        /// The display format shows five decimals, so 0.16 renders as 0.16000; the stored double is
        /// not rounded.
        /// </summary>
        [DataMember]
        [DisplayFormat(
            DataFormatString = "{0:0.00000}")]
        public Double Value { get; set; }

        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid TaxID { get; set; }
        /// <summary>
        /// This property has no DataMember, so contract serialization sends only TaxID. Being
        /// virtual, it can be filled by a lazy-loading proxy.
        /// </summary>
        public virtual Tax Tax { get; set; }

        #endregion
        #region constructors

        public TaxRate()

        {

        }

        #endregion
    }
}
