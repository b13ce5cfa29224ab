/*
 * Request contract carrying one Guid that identifies the record to fetch.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIDDocumentModelCatalogParams
    {
        [DataMember]
        public Guid ID { get; set; }
    }
}
