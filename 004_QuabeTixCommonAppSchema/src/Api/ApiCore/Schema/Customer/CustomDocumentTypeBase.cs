/*
 * Serializable catalog entity extending IdentityCatalogEntity that ties a document type to a
 * document template, an instance and a voucher type code; every member is virtual, so derived
 * types can override it.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable()]
    [DataContract()]
    public class CustomDocumentTypeBase : IdentityCatalogEntity
    {
        #region properties
        [DataMember()]
        public virtual Guid DocumentTemplateID { get; set; }

        [DataMember()]
        public virtual Guid InstanceID { get; set; }

        [DataMember()]
        public virtual string VoucherTypeCode { get; set; }
        
        #endregion

    } 
}
