/*
 * Wraps document model catalog reads and forwards every query to an IDocumentModelCatalogClient
 * obtained from ClientAdapterFactory. The constructor passes this type, the header and the adapter
 * kind (Local unless given) to the factory. The four query methods, each marked CacheAttribute,
 * return the adapter's result unchanged. A test helper also builds a bare DocumentModelCatalog.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public class DocumentModelCatalogClient : IDocumentModelCatalogClient
    {
        IDocumentModelCatalogClient clientAdapter = null;

        /// <summary>
        /// Para la generación de instancias en pruebas unitarias de la entidad DocumentModelCatalog.
        /// </summary>
        /// <returns></returns>
        public DocumentModelCatalog GenerateDocumentModelCatalogObject()
        {
            // No property is filled here, so the object holds only what its own constructor sets.
            DocumentModelCatalog documentmodelcatalogObject = new DocumentModelCatalog();



            return documentmodelcatalogObject;
        }

        public DocumentModelCatalogClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<IDocumentModelCatalogClient>(this.GetType(), authorizationHeader, clientadapter);
        }


        [CacheAttribute]
        public GetDocumentModelCatalogResult Get(System.Linq.Expressions.Expression<Func<DocumentModelCatalog, Boolean>> expression)
        {
            return clientAdapter.Get(expression);
        }

        [CacheAttribute]
        public GetAllDocumentModelCatalogResult GetAll(PagingParams paging)
        {
            // The paging object is passed through untouched; this wrapper applies no bounds to it.
            return clientAdapter.GetAll(paging);
        }

        [CacheAttribute]
        public GetByIDDocumentModelCatalogResult GetByID(Guid ID)
        {
            return clientAdapter.GetByID(ID);
        }

        [CacheAttribute]
        public GetByNameDocumentModelCatalogResult GetByName(string name)
        {
            return clientAdapter.GetByName(name);
        }
    }
}
