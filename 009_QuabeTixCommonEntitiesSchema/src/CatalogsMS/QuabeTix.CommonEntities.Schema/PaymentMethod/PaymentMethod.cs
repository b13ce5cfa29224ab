using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un método de Pago
    /// </summary>
    [DataContract]
    public class PaymentMethod: CatalogExtend
    {
        /// <summary>
        /// Código
        /// </summary>
        [DataMember]
        [MaxLength(8)]
        public string Code { get; set; }
    }
}
