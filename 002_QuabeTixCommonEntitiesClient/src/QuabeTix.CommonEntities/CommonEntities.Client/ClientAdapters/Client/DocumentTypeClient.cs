using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Contiene los metodos llamados por el cliente.
    /// </summary>
    public class DocumentTypeClient : IDocumentTypeClient
    {
        IDocumentTypeClient clientAdapter = null;

        /// <summary>
        /// Se ejecuta al instanciar la clase DocumentTypeClient.
        /// </summary>
        /// <param name="authorizationHeader">Token de autorización para llamadas a microservicios</param>
        /// <param name="clientadapter">Determina la manera de comunicación del cliente con el servicio.</param>
        public DocumentTypeClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            // Unlike the other wrappers in this folder, this one defaults to ClientAdapter.Proxy
            // rather than Local.
            clientAdapter = ClientAdapterFactory.GetInstance<IDocumentTypeClient>(this.GetType(), authorizationHeader, clientadapter);
        }
        [CacheAttribute]
        public GetDocumentTypeResult Get(Expression<Func<QuabeTix.CommonEntities.Schema.DocumentTypeBase, Boolean>> expression, Guid identityWorkID)
        {
            return clientAdapter.Get(expression, identityWorkID);
        }
        [CacheAttribute]
        public GetDocumentTypeResult GetAll()
        {
            return clientAdapter.GetAll();
        }
    }
}
