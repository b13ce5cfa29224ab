/*
 * Response contract returning the NIFCatalog records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetNIFCatalogResult
    {
        [DataMember]
        public List<NIFCatalog> NIFCatalog { get; set; }
    }
}
