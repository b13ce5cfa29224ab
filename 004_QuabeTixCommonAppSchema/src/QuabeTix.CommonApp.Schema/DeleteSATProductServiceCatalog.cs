using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Para eliminar una entidad de catálogo de productos y servicios del SAT
    /// </summary>
    [DataContract]
    public class DeleteSATProductServiceCatalogParams : IdentityWorkParams
    {
        /// <summary>
        /// Catálogo de productos y servicios del SAT/Identificadores
        /// </summary>
        [DataMember]
        public List<Guid> SATProductServiceCatalogIds { get; set; }
    }
}
