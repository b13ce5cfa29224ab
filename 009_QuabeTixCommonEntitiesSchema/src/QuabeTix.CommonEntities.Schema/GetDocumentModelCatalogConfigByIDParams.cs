/*
 * Request contract carrying a single Guid, ID, for a by-id configuration lookup.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIDDocumentModelConfigParams
    {
        [DataMember]
        public Guid ID { get; set; }
    }
}
