using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que contiene los parámetros necesarios para consultar alguna CompoundTaxesTaxRate
    /// </summary>
    [DataContract]
    public class GetCompoundTaxesTaxRateParams : IdentityWorkParams
    {
        /// <summary>
        /// SerializedExpression
        /// </summary>
        [DataMember]
        public string SerializedExpression { get; set; }
    }
}
