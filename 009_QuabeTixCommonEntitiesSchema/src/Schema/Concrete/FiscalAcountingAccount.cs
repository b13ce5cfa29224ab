/*
 * Catalog entity for an accounting account with a code and a report level. It links to an account
 * type and an accounting nature, and optionally to a NIF catalog entry.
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
    public class FiscalAcountingAccount : CatalogEntity
    {
        #region DataMembers

        [DataMember]
        [DataType(DataType.MultilineText)]
        public string Code { get; set; }

        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid AccountingAccountTypeID { get; set; }

        /// <summary>
        /// Unlike the navigation properties in State or TaxRate, these carry DataMember, so a
        /// loaded related object is serialized together with the account.
        /// </summary>
        [DataMember]
        public virtual AccountingAccountType AccountingAccountType { get; set; }

        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid AccountingNatureID { get; set; }

        [DataMember]
        public virtual AccountingNature AccountingNature { get; set; }

        [DataMember]
        [Column(TypeName = "int")]
        public int ReportLevel { get; set; }

        /// <summary>
        /// Nullable, so an account may have no NIFCatalog; the navigation property is then null.
        /// </summary>
        [DataMember]
        [Column(TypeName = "uniqueidentifier")]
        public Guid? NIFCatalogID { get; set; }

        [DataMember]
        public virtual NIFCatalog NIFCatalog { get; set; }

        #endregion

        #region constructors

        public FiscalAcountingAccount()
        {

        }

        #endregion
    }
}
