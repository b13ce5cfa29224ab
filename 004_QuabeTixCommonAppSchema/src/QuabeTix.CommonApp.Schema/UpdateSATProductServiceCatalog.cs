using System.Collections.Generic;
using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Entities.Cfdi33;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Para actualizar entidades de catálogo de productos y servicios del SAT
    /// </summary>
    [DataContract]
    public class UpdateSATProductServiceCatalogParams : IdentityWorkParams
    {
        /// <summary>
        /// Catálogo de productos y servicios del SAT
        /// </summary>
        [DataMember]
        public List<SATProductServiceCatalog> SATProductServiceCatalog { get; set; }
    }
}
