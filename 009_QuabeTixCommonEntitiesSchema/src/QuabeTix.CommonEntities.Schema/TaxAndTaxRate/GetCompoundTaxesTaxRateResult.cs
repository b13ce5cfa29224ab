using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que contiene la respuesta a la solicitud de consultar una o varias CompoundTaxesTaxRate
    /// </summary>
    [DataContract]
    public class GetCompoundTaxesTaxRateResult
    {
        /// <summary>
        /// Lista que contiene las CompoundTaxesTaxRate
        /// </summary>
        [DataMember]
        public List<CompoundTaxesTaxRate> CompoundTaxesTaxRate { get; set; }
    }
}
