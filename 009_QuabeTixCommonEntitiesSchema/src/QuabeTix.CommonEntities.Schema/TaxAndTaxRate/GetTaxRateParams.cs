using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que contiene los parámetros necesarios para consultar alguna TaxRate
    /// </summary>
    [DataContract]
    public class GetTaxRateParams : IdentityWorkParams
    {
        /// <summary>
        /// Expression
        /// </summary>
        [DataMember]
        public Expression<Func<TaxRate, bool>> Expression { get; set; }
    }
}
