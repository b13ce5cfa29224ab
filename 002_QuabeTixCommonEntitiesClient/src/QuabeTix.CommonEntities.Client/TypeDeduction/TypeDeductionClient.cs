using LanvoDor.Auth.Client;
using LanvoDor.Auth.Schema.Result;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to get all TypeDeduction
    /// Implements the <see cref="ITypeDeductionClient" />
    /// </summary>
    /// <seealso cref="ITypeDeductionClient" />
    public class TypeDeductionClient : ITypeDeductionClient
    {
        /// <summary>
        /// Client
        /// </summary>
        private ITypeDeductionClient clientAdapter = null;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        /// <param name="clientadapter">The clientadapter to use.</param>
        public TypeDeductionClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The Local adapter is the default, and the adapter is fixed for the life of the
            // instance.
            clientAdapter = ClientAdapterFactory.GetInstance<ITypeDeductionClient>(this.GetType(), authorizationHeader, clientadapter);
        }
        /// <summary>
        /// Manages the GetTypeDeductions operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>A Result containing a GetTypeDeductionResult</returns>
        [Cache.CacheAttribute]
        public GetTypeDeductionResult Get(Expression<Func<TypeDeduction, bool>> predicate)
        {
            // Get takes no IdentityWorkID; only the predicate reaches the adapter, unlike the
            // TaxRegime and Township clients.
            return clientAdapter.Get(predicate);
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>A Result containing a GetTypeDeductionResult</returns>
        [Cache.CacheAttribute]
        public GetTypeDeductionResult GetAll()
        {
            // The adapter's result is returned unchanged, null included.
            return clientAdapter.GetAll();
        }

        /// <summary>
        /// Gets TypeDeduction by code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Response according to input</returns>
        [Cache.CacheAttribute]
        public TypeDeduction GetByCode(string code)
        {
            // Lookup is by code rather than by ID, and the code is passed through without checks.
            return clientAdapter.GetByCode(code);
        }

    }
}
