/*
 * Serves document model catalog queries in-process through DocumentModelCatalogManager. Every
 * method builds a fresh manager from CreateInstance and wraps its single argument in the matching
 * params object. It returns the manager's reply from inside a using block, so the manager is
 * disposed right after the result is produced and none is shared between calls.
 */
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class DocumentModelCatalogClientLocal : IDocumentModelCatalogClient
    {
        string _authorizationHeader = string.Empty;

        public DocumentModelCatalogClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetDocumentModelCatalogResult Get(System.Linq.Expressions.Expression<Func<DocumentModelCatalog, Boolean>> expression)
        {
            using (DocumentModelCatalogManager intance = DocumentModelCatalogManager.CreateInstance)            
            {
                // The expression goes into the Expression property of
                // GetDocumentModelCatalogParams exactly as received.
                return intance.Get(new GetDocumentModelCatalogParams() { Expression = expression});
            }
        }

        public GetAllDocumentModelCatalogResult GetAll(PagingParams paging)
        {
            using (DocumentModelCatalogManager intance = DocumentModelCatalogManager.CreateInstance)
            {
                return intance.GetAll(new GetAllDocumentModelCatalogParams() { Paging = paging });
            }
        }

        public GetByIDDocumentModelCatalogResult GetByID(Guid ID)
        {
            using (DocumentModelCatalogManager intance = DocumentModelCatalogManager.CreateInstance)
            {
                return intance.GetByID(new GetByIDDocumentModelCatalogParams() { ID = ID});
            }
        }

        public GetByNameDocumentModelCatalogResult GetByName(string name)
        {
            using (DocumentModelCatalogManager intance = DocumentModelCatalogManager.CreateInstance)
            {
                // Lookup by name and lookup by ID use separate params types and separate manager
                // methods.
                return intance.GetByName(new GetByNameDocumentModelCatalogParams() { Name = name });
            }
        }
    }
}
