using Cache;
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Contiene los metodos llamados por el cliente.
    /// </summary>
    public class EFOSClient : IEFOSClient
    {
        /// <summary>
        /// Forwards both EFOS queries to the adapter chosen in the constructor. Neither query
        /// carries CacheAttribute.
        /// </summary>
        IEFOSClient clientAdapter = null;

        /// <summary>
        /// Se ejecuta al instanciar la clase EFOSClient.
        /// </summary>
        /// <param name="authorizationHeader">Token de autorización para llamadas a microservicios</param>
        /// <param name="clientadapter">Determina la manera de comunicación del cliente con el servicio.</param>
        public EFOSClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // Uses the Local adapter unless the caller passes another.
            clientAdapter = ClientAdapterFactory.GetInstance<IEFOSClient>(this.GetType(), authorizationHeader, clientadapter);
        }
        public List<EfosEntity> GetEfos()
        {
            return clientAdapter.GetEfos();
        }
        public List<EfosTotals> GetTotals()
        {
            return clientAdapter.GetTotals();
        }
    }
}
