using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa el tipo de documento
    /// </summary>
    [DataContract]
    public class DocumentTypeBase : CatalogEntity
    {
        /// <summary>
        /// Obtiene y establece el código del tipo de comprobante
        /// </summary>
        [DataMember]
        public String VoucherTypeCode { get; set; }
    }
}
