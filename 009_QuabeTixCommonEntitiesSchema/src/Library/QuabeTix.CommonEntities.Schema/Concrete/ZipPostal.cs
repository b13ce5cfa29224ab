/*
 * Postal-code entity that ties a numeric code to its Township and to the settlement-by-city rows
 * that reference it.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using System.Collections.Generic;
    using LanvoDor.Common.Base.Schema;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class ZipPostal : BaseEntity
    {
        #region DataMembers

        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid TownshipID { get; set; }
        public virtual Township Township { get; set; }

        /// <summary>
        /// This int ID hides the ID inherited from BaseEntity. It is mapped to an int column and
        /// carries a ForeignKey attribute naming ZipID.
        /// </summary>
        [DataMember]
        [ForeignKey("ZipID")]
        [Column(TypeName = "int")]
        public int ID { get; set; }
        /// <summary>
        /// This list has no DataMember, so the related rows are left out of contract serialization.
        /// </summary>
        public virtual List<SettlementTypeXCityXZip> SettlementXZips { get; set; }

        #endregion
        #region constructors

        public ZipPostal()
        {

        }

        #endregion
    }
}
