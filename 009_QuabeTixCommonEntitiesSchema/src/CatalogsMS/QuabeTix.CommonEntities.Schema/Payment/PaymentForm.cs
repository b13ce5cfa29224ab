using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad para mantener las formas en que el receptor pago.
    /// </summary>
    [DataContract]
    public class PaymentForm: CatalogExtend
    {
        /// <summary>
        /// Código para identificar de forma única el registro.
        /// </summary>
        [DataMember]
        [MaxLength(3)]
        public string Code { get; set; }
        /// <summary>
        /// Indica la clave de la banca de la cuenta
        /// </summary>
        [DataMember]
        [MaxLength(10)]
        public string Banker { get; set; }
        /// <summary>
        /// Indica el número de operación de identicificación único del pago
        /// </summary>
        [DataMember]
        [MaxLength(10)]
        public string OperationNumber { get; set; }
        /// <summary>
        /// Indica el RFC de la cuenta
        /// </summary>
        [DataMember]
        [MaxLength(10)]
        public string RFCPayerAccount { get; set; }
        /// <summary>
        /// Indica el número de cuenta desde o hacia donde se emitió el pago
        /// </summary>
        [DataMember]
        [MaxLength(10)]
        public string PayerAccount { get; set; }
        /// <summary>
        /// Patrón para validar las diferentes cuentas:
        /// </summary>
        [DataMember]
        [MaxLength(50)]
        public string PatternPayerAccount { get; set; }
        /// <summary>
        /// Indica el RFC de la cuenta del beneficiario
        /// </summary>
        [DataMember]
        [MaxLength(10)]
        public string RFCBeneficiaryAccount { get; set; }
        /// <summary>
        /// Indica el número de cuenta desde o hacia donde se emitió el pago
        /// </summary>
        [DataMember]
        [MaxLength(10)]
        public string BeneficiaryAccount { get; set; }

        /// <summary>
        /// Patrón de la expresión de las cuentas bancarias del beneficiario
        /// </summary>
        [DataMember]
        [MaxLength(50)]
        public string PatternBeneficiaryAccount { get; set; }
        /// <summary>
        /// Indica la clave del tipo de dato de la cadena de pagos relacionada
        /// </summary>
        [DataMember]
        [MaxLength(10)]
        public string TypeStringPayment { get; set; }
        /// <summary>
        /// Indica el nombre completo de la institución bancaria origen
        /// </summary>
        [DataMember]
        [MaxLength(250)]
        public string ForeignIssuingBank { get; set; }
    }
}
