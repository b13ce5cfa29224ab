/*
 * Response contract returning DocumentModelCatalogConfiguration records as a list, in a member
 * that has the same name as the type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDocumentModelConfigResult
    {
        [DataMember]
        public List<DocumentModelCatalogConfiguration> DocumentModelCatalogConfiguration { get; set; }
    }
}
