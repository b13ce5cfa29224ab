/*
 * Response contract returning a single DocumentModelCatalog object in its DocumentModel member.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIDDocumentModelCatalogResult
    {
        [DataMember]
        public DocumentModelCatalog DocumentModel { get; set; }
    }
}
