/*
 * Response contract returning a single DocumentModelCatalogConfiguration object, rather than a
 * list, for the by-id request.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIDDocumentModelConfigResult
    {
        [DataMember]
        public DocumentModelCatalogConfiguration DocumentModelCatalogConfiguration { get; set; }
    }
}
