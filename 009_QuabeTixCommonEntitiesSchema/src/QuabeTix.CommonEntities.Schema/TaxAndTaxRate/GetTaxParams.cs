using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que contiene los parámetros necesarios para consultar alguna Tax
    /// </summary>
    [DataContract]
    public class GetTaxParams : IdentityWorkParams
    {
        /// <summary>
        /// Expresión
        /// </summary>
        [DataMember]
        public Expression<Func<Tax, bool>> Expression { get; set; }
    }
}
