using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Para crear una nueva entidad de catálogo de productos y servicios del SAT
    /// </summary>
    [DataContract]
    public class CreateSATProductServiceCatalogParams : IdentityWorkParams
    {
        /// <summary>
        /// Catálogo de productos y servicios del SAT
        /// </summary>
        [DataMember]
        public List<SATProductServiceCatalog> SATProductServiceCatalog { get; set; }
    }
}
