using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que contiene los parámetros necesarios para consultar all algún impuesto
    /// </summary>
    [DataContract]
    public class GetByTaxCodeAndTaxTypeParams
    {
        /// <summary>
        /// TaxCode
        /// </summary>
        [DataMember]
        public string TaxCode { get; set; }

        /// <summary>
        /// TaxType
        /// </summary>
        [DataMember]
        public int TaxType { get; set; }
    }
}
