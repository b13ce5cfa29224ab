/*
 * Request contract carrying one name string for a by-name lookup.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByNameDocumentModelCatalogParams
    {
        [DataMember]
        public string Name { get; set; }
    }
}
