/*
 * Catalog entity for a unit that adds a serialized Acronym; the property is virtual, so a derived
 * type can override it.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using LanvoDor.Common.Base.Schema;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class Unit : CatalogEntity
    {
        #region DataMembers
        [DataMember]
        public virtual string Acronym { get; set; }

        #endregion
        #region constructors

        public Unit()

        {

        }

        #endregion
    }
}
