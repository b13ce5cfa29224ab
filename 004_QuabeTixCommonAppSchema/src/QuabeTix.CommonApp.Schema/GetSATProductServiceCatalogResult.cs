using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado devuelto por el método GetSATProductServiceCatalog
    /// </summary>
    [DataContract]
    public class GetSATProductServiceCatalogResult 
    {
        /// <summary>
        /// Catálogo de productos y servicios del SAT
        /// </summary>
        [DataMember]
        public List<SATProductServiceCatalog> SATProductServiceCatalog { get; set; }
    }
}
