/*
 * Declares queries over DocumentModelCatalogConfiguration records by expression or paged, plus two
 * Guid lookups: GetByDocumentModelID, which filters by a document model ID, and GetByID.
 */
using System;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Client
{
    public interface IDocumentModelConfigClient
    {
        GetDocumentModelConfigResult Get(System.Linq.Expressions.Expression<System.Func<QuabeTix.CommonEntities.Schema.DocumentModelCatalogConfiguration, bool>> expression);
        GetAllDocumentModelCatalogConfigResult GetAll(PagingParams paging);
        GetDocumentConfigByIDDocumentModelResult GetByDocumentModelID(Guid ID);
        GetByIDDocumentModelConfigResult GetByID(Guid ID);
    }
}
