/*
 * Reply contract that returns DocumentModelCatalogConfiguration items under a member of the same
 * name.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class GetAllDocumentModelCatalogConfigResult

    {

        [DataMember()]

        public List<DocumentModelCatalogConfiguration> DocumentModelCatalogConfiguration { get; set; }
    }
}
