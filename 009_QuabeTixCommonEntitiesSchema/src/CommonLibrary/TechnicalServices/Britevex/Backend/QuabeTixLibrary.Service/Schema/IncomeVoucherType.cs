using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa un  IncomeVoucherType 
    /// </summary>
    [DataContract]
    public class VoucherType : CatalogExtend
    {

        /// <summary>
        /// Obtiene y establece the Code 
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Obtiene y establece el MaximumValue
        /// </summary>
        [DataMember]
        public decimal MaximumValue { get; set; }

        /// <summary>
        /// Obtiene y establece MaximumValueRegularPaySheet
        /// </summary>
        [DataMember]
        public decimal MaximumValueRegularPaySheet { get; set; }

        /// <summary>
        /// Obtiene y establece a propiedad MaximumValueExtraPaySheet 
        /// </summary>
        [DataMember]
        public decimal MaximumValueExtraPaySheet { get; set; }
    }
}
