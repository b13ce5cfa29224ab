/*
 * Response contract returning a single NIFCatalog object for a by-id request.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIdNIFCatalogResult
    {
        [DataMember]
        public NIFCatalog NIFCatalog { get; set; }
    }
}
