using LanvoDor.Auth.Client;
using LanvoDor.Auth.Schema.Result;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to get all TypePerception
    /// Implements the <see cref="ITypePerceptionClient" />
    /// </summary>
    /// <seealso cref="ITypePerceptionClient" />
    public class TypePerceptionClient : ITypePerceptionClient
    {
        /// <summary>
        /// Client
        /// </summary>
        private ITypePerceptionClient clientAdapter = null;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        /// <param name="clientadapter">The clientadapter to use.</param>
        public TypePerceptionClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The Local adapter is the default, and the adapter is fixed for the life of the
            // instance.
            clientAdapter = ClientAdapterFactory.GetInstance<ITypePerceptionClient>(this.GetType(), authorizationHeader, clientadapter);
        }
        /// <summary>
        /// Manages the GetTypePerceptions operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>A Result containing a GetTypePerceptionResult</returns>
        [Cache.CacheAttribute]
        public GetTypePerceptionResult Get(Expression<Func<TypePerception, bool>> predicate)
        {
            // Get takes no IdentityWorkID; only the predicate reaches the adapter, unlike the
            // TaxRegime and Township clients.
            return clientAdapter.Get(predicate);
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>A Result containing a GetTypePerceptionResult</returns>
        [Cache.CacheAttribute]
        public GetTypePerceptionResult GetAll()
        {
            // The adapter's result is returned unchanged, null included.
            return clientAdapter.GetAll();
        }
        /// <summary>
        /// Gets the by code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>TypePerception.</returns>
        [Cache.CacheAttribute]
        public TypePerception GetByCode(string code)
        {
            // Lookup is by code rather than by ID, and the code is passed through without checks.
            return clientAdapter.GetByCode(code);
        }

    }
}
