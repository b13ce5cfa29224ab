/*
 * Response contract returning one DocumentModelCatalogConfiguration object, not a list, for the
 * document-model lookup.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDocumentConfigByIDDocumentModelResult
    {
        [DataMember]
        public DocumentModelCatalogConfiguration DocumentModelCatalogConfiguration { get; set; }
    }
}
