/*
 * Response contract returning the DocumentModelCatalog records as a list in one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDocumentModelCatalogResult
    {
        [DataMember]
        public List<DocumentModelCatalog> DocumentModelCatalog { get; set; }
    }
}
