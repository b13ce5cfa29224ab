using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad que contiene la información de un tipo de comprobante de un país
    /// que se mapea directamente a la tabla de SQL
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProofType: CatalogEntity
    {
        /// <summary>
        /// Código del comprobante
        /// </summary>
        [DataMember]
        public string VoucherTypeCode { get; set; }
    }
}
