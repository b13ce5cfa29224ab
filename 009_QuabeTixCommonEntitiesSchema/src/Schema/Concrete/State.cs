/*
 * Catalog entity for a state within a country. It adds the country key and a short name, both
 * serialized.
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
    public class State : CatalogEntity
    {
        #region DataMembers
        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid CountryID { get; set; }
        /// <summary>
        /// This property has no DataMember, so serialized states carry CountryID but not the
        /// Country object.
        /// </summary>
        public virtual Country Country { get; set; }

        [DataMember]
        [DataType(DataType.Text)]
        public string NameShort { get; set; }

        #endregion
        #region constructors

        public State()
        {

        }

        #endregion
    }
}
