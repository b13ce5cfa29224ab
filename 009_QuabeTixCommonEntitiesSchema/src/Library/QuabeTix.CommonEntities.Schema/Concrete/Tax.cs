/*
 * Catalog entity for a tax that adds no members to CatalogEntity; TaxRate rows point to it through
 * TaxID and their Tax navigation property.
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
    public class Tax : CatalogEntity
    {
        #region DataMembers
        #endregion

        #region constructors

        public Tax()
        {

        }

        #endregion
    }
}
