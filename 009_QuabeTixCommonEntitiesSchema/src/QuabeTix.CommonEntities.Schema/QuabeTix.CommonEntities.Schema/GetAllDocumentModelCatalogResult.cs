using System.Collections.Generic;
using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// DocumentModelCatalog
    /// </summary>
    [DataContract()]
    public class GetAllDocumentModelCatalogResult
    {
        /// <summary>
        /// Collection of DocumentModelCatalog
        /// </summary>
        [DataMember()]
        public List<DocumentModelCatalog> DocumentModelCatalog { get; set; }
    }
}
