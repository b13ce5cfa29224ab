using LanvoDor.Auth.Client;
using LanvoDor.Auth.Schema.Result;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to get all TypeDay
    /// Implements the <see cref="ITypeDayClient" />
    /// </summary>
    /// <seealso cref="ITypeDayClient" />
    public class TypeDayClient : ITypeDayClient
    {
        /// <summary>
        /// Client
        /// </summary>
        private ITypeDayClient clientAdapter = null;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        /// <param name="clientadapter">The clientadapter to use.</param>
        public TypeDayClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The Local adapter is the default, and the adapter is fixed for the life of the
            // instance.
            clientAdapter = ClientAdapterFactory.GetInstance<ITypeDayClient>(this.GetType(), authorizationHeader, clientadapter);
        }


        /// <summary>
        /// Manages the GetTypeDays operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>A Result containing a GetTypeDayResult</returns>
        [Cache.CacheAttribute]
        public GetTypeDayResult Get(Expression<Func<TypeDay, bool>> predicate)
        {
            // Unlike the TaxRegime and Township clients, Get takes no IdentityWorkID; only the
            // predicate is passed on.
            return clientAdapter.Get(predicate);
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>A Result containing a GetTypeDayResult</returns>
        [Cache.CacheAttribute]
        public GetTypeDayResult GetAll()
        {
            // The adapter's result is returned unchanged, null included.
            return clientAdapter.GetAll();
        }

        /// <summary>
        /// Gets TypeDay by code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Response according to input</returns>
        [Cache.CacheAttribute]
        public TypeDay GetByCode(string code)
        {
            // Lookup is by code rather than by ID, and the code is passed through unchecked.
            return clientAdapter.GetByCode(code);
        }

    }
}
