/*
 * Response contract returning a single DocumentModelCatalog object, not a list, in its
 * DocumentModel member.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByNameDocumentModelCatalogResult
    {
        [DataMember]
        public DocumentModelCatalog DocumentModel { get; set; }
    }
}
