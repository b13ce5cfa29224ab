/*
 * Declares DocumentModelCatalog lookups by expression, by Guid ID or by name, and a GetAll paged
 * through PagingParams; each call returns its own result wrapper type.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IDocumentModelCatalogClient
    {
        GetDocumentModelCatalogResult Get(Expression<Func<DocumentModelCatalog, bool>> expression);
        GetByIDDocumentModelCatalogResult GetByID(Guid ID);
        GetByNameDocumentModelCatalogResult GetByName(string name);
        GetAllDocumentModelCatalogResult GetAll(PagingParams paging);
    }
}
