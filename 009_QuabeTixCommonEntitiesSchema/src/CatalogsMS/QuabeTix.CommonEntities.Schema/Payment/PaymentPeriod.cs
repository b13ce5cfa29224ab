using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad para mantener los Períodos de Pago
    /// </summary>
    [DataContract]
    public class PaymentPeriod: CatalogExtend
    {
        /// <summary>
        /// Código de período de pago.
        /// </summary>
        [DataMember]
        [MaxLength(8)]
        public string Code { get; set; }
    }
}
