/*
 * Response contract returning DocumentTypeBase records as a list in its DocumentType member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDocumentTypeResult
    {
        [DataMember]
        public List<DocumentTypeBase> DocumentType { get; set; }
    }
}
