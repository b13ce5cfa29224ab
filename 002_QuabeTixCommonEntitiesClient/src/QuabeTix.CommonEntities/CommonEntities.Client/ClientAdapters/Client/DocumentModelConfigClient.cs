/*
 * Wraps document model configuration reads and forwards each query to an
 * IDocumentModelConfigClient obtained from ClientAdapterFactory. The factory receives this type,
 * the header and the adapter kind, which is Local by default. Unlike the catalog client, none of
 * these methods carries CacheAttribute; each returns the adapter's result unchanged. A test helper
 * builds an empty DocumentModelCatalogConfiguration.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public class DocumentModelConfigClient : IDocumentModelConfigClient
    {
        IDocumentModelConfigClient clientAdapter = null;

        /// <summary>
        /// Para la generación de instancias en pruebas unitarias de la entidad DocumentModelCatalogConfiguration.
        /// </summary>
        /// <returns></returns>
        public DocumentModelCatalogConfiguration GenerateDocumentModelCatalogObject()
        {
            // No property is set here, so the object holds only its type's defaults.
            DocumentModelCatalogConfiguration documentmodelcatalogconfigurationObject = new DocumentModelCatalogConfiguration();



            return documentmodelcatalogconfigurationObject;
        }

        public DocumentModelConfigClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<IDocumentModelConfigClient>(this.GetType(), authorizationHeader, clientadapter);
        }
        public GetDocumentModelConfigResult Get(System.Linq.Expressions.Expression<Func<DocumentModelCatalogConfiguration, Boolean>> expression)
        {
            return clientAdapter.Get(expression);
        }

        public GetAllDocumentModelCatalogConfigResult GetAll(PagingParams pagingParams)
        {
            return clientAdapter.GetAll(pagingParams);
        }

        /// <summary>
        /// The argument is a document model ID and goes to GetByDocumentModelID, which is a
        /// separate lookup from GetByID below.
        /// </summary>
        public GetDocumentConfigByIDDocumentModelResult GetByDocumentModelID(Guid idDocumentModel)
        {
            return clientAdapter.GetByDocumentModelID(idDocumentModel);
        }

        public GetByIDDocumentModelConfigResult GetByID(Guid ID)
        {
            return clientAdapter.GetByID(ID);
        }
    }
}
