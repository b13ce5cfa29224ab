using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Para obtener el catálogo de productos y servicios del SAT
    /// </summary>
    [DataContract]
    public class GetSATProductServiceCatalogParams : IdentityWorkParams
    {
        /// <summary>
        /// Expresión
        /// </summary>
        [DataMember]
        public Expression<Func<SATProductServiceCatalog, bool>> Expression { get; set; }
    }
}
