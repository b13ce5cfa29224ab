/*
 * Serves document model configuration queries in-process through
 * DocumentModelCatalogConfigurationManager. Each method takes a new manager from CreateInstance,
 * wraps its argument in the matching params type, and returns the reply from inside a using block.
 * The manager is therefore disposed once the result exists, and nothing carries over between
 * calls. The adapter adds no filtering or checking of its own.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class DocumentModelConfigClientLocal : IDocumentModelConfigClient
    {
        string _authorizationHeader = string.Empty;

        public DocumentModelConfigClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetDocumentModelConfigResult Get(System.Linq.Expressions.Expression<Func<DocumentModelCatalogConfiguration, Boolean>> expression)
        {
            using (DocumentModelCatalogConfigurationManager instance = DocumentModelCatalogConfigurationManager.CreateInstance)
            {
                return instance.Get(new GetDocumentModelConfigParams() { Expression = expression});
            }
        }

        public GetAllDocumentModelCatalogConfigResult GetAll(PagingParams pagingParams)
        {
            using (DocumentModelCatalogConfigurationManager instance = DocumentModelCatalogConfigurationManager.CreateInstance)
            {
                // GetAll passes only paging; this path has no filter argument.
                return instance.GetAll(new GetAllDocumentModelCatalogConfigParams() { Paging = pagingParams });
            }
        }

        public GetDocumentConfigByIDDocumentModelResult GetByDocumentModelID(Guid documentModelID)
        {
            using (DocumentModelCatalogConfigurationManager instance = DocumentModelCatalogConfigurationManager.CreateInstance)
            {
                // The parameter is renamed on the way: documentModelID fills the IDDocumentModel
                // property of the params object.
                return instance.GetByDocumentModelID(new GetDocumentConfigByIDDocumentModelParams() { IDDocumentModel = documentModelID});
            }
        }

        public GetByIDDocumentModelConfigResult GetByID(Guid ID)
        {
            using (DocumentModelCatalogConfigurationManager instance = DocumentModelCatalogConfigurationManager.CreateInstance)
            {
                // Here the Guid fills the ID property instead.
                return instance.GetByID(new GetByIDDocumentModelConfigParams() { ID = ID});
            }
        }
    }
}
