/*
 * Request contract carrying the Guid of the document model whose configuration is requested.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDocumentConfigByIDDocumentModelParams
    {
        [DataMember]
        public Guid IDDocumentModel { get; set; }
    }
}
