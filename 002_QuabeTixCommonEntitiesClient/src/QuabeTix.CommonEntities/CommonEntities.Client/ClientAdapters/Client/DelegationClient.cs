using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Contiene los metodos llamados por el cliente.
    /// </summary>
    public class DelegationClient : IDelegationClient
    {
        /// <summary>
        /// Fixed at construction, so switching between Local and other adapters needs a new
        /// DelegationClient.
        /// </summary>
        private IDelegationClient clientAdapter = null;

        /// <summary>
        /// Se ejecuta al instanciar la clase DelegationClient.
        /// </summary>
        /// <param name="authorizationHeader">Token de autorización para llamadas a microservicios</param>
        /// <param name="clientadapter">Determina la manera de comunicación del cliente con el servicio.</param>
        public DelegationClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // Uses the Local adapter unless the caller passes another.
            clientAdapter = ClientAdapterFactory.GetInstance<IDelegationClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Para la generación de instancias en pruebas unitarias de la entidad Delegation.
        /// </summary>
        /// <returns></returns>
        public Delegation GenerateDelegationObject()
        {
            // Test helper. Each call gets a new ID, while every other field is the same fixed
            // text.
            Delegation delegationObject = new Delegation();
            delegationObject.ID = Guid.NewGuid();
            delegationObject.Code = "Ex8";
            delegationObject.CodeState = "Exf";
            delegationObject.Description = "Ex69624f4f372d41afa0fb8e77d51ddf92";
            delegationObject.Name = "Nombre delegacion";
            return delegationObject;
        }

        [CacheAttribute]
        public GetDelegationResult Get(Expression<Func<QuabeTix.CommonEntities.Schema.Delegation, Boolean>> predicate, Guid identityWorkID)
        {
            return clientAdapter.Get(predicate, identityWorkID);
        }

        [CacheAttribute]
        public GetDelegationResult GetAll()
        {
            return clientAdapter.GetAll();
        }

        [CacheAttribute]
        public Delegation GetByID(string code)
        {
            return clientAdapter.GetByID(code);
        }
    }
}
