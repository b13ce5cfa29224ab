/*
 * Request contract holding one filter expression over DocumentModelCatalogConfiguration records,
 * with no base class and no other members.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetDocumentModelConfigParams
    {
        [DataMember]
        public Expression<Func<DocumentModelCatalogConfiguration, bool>> Expression { get; set; }
    }
}
