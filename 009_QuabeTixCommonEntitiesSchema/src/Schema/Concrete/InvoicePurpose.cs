/*
 * Catalog entry for an invoice purpose with a code of at most three characters and two boolean
 * flags, IndividualPurpose and EmployerPurpose.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;
    using LanvoDor.Common.Library.Public.Extension;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;

    public class InvoicePurpose : CatalogExtend
    {
        #region DataMembers

        [DataMember]
        [MaxLength(3)]
        public String Code { get; set; }

        [DataMember]
        public Boolean IndividualPurpose { get; set; }

        [DataMember]
        public Boolean EmployerPurpose { get; set; }

        #endregion

        #region constructors

        public InvoicePurpose()
        {

        }

        #endregion
    }
}
