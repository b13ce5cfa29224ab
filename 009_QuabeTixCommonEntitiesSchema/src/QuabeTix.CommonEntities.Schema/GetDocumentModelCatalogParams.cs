/*
 * Request contract holding one filter expression over DocumentModelCatalog records, with no base
 * class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDocumentModelCatalogParams
    {
        [DataMember]
        public Expression<Func<DocumentModelCatalog, bool>> Expression { get; set; }
    }
}
