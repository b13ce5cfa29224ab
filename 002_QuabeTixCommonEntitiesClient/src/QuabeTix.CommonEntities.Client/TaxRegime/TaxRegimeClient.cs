using LanvoDor.Auth.Schema.Result;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to get all TaxRegime
    /// Implements the <see cref="ITaxRegimeClient" />
    /// </summary>
    /// <seealso cref="ITaxRegimeClient" />
    public class TaxRegimeClient : ITaxRegimeClient
    {
        /// <summary>
        /// Client
        /// </summary>
        private ITaxRegimeClient clientAdapter = null;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        /// <param name="clientadapter">The clientadapter to use.</param>
        public TaxRegimeClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The Local adapter is the default; pass ClientAdapter.Proxy to go through the remote
            // service instead. The choice is fixed once constructed.
            clientAdapter = ClientAdapterFactory.GetInstance<ITaxRegimeClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Generates the tax regime object.
        /// </summary>
        /// <returns>Returns the response as TaxRegime object.</returns>
        public TaxRegime GenerateTaxRegimeObject()
        {
            // This builds a TaxRegime in memory only. The ID is new and CreationDate is the UTC
            // time of the call, so repeated calls never produce equal objects. The flags are
            // individual true and employer false, with StatusID 1.
            return new TaxRegime()
            {
                ID = Guid.NewGuid(),
                CreationDate = DateTime.UtcNow,
                Description = "Ex20c759c8d5b84915b9b8a80d04659c51",
                Name = "Ex659c5428eda949d3a02dcaf3a4d4a6f4",
                Code = "Ex5",
                IsIndividualType = true,
                IsEmployerType = false,
                StatusID = 1
            };
        }
        /// <summary>
        /// Manages the GetTaxRegimen operation and determines the response
        /// </summary>
        /// <param name="search">The search.</param>
        /// <returns>Response according to input</returns>
        [Cache.CacheAttribute]
        public GetTaxRegimenResults GetTaxRegimen(GetTaxRegimenParams search)
        {
            // The search is passed as given. Like every read on this wrapper, it carries the cache
            // attribute.
            return clientAdapter.GetTaxRegimen(search);
        }

        /// <summary>
        /// Gets the tax regime.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param>
        /// <returns>A Result containing a GetTaxRegimeResult</returns>
        [Cache.CacheAttribute]
        public GetTaxRegimeResult Get(Expression<Func<TaxRegime, bool>> predicate, Guid identityWorkID)
        {
            // The adapter's result is returned unchanged, including null from the proxy when the
            // body is empty.
            return clientAdapter.Get(predicate, identityWorkID);
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>A Result containing a GetTaxRegimeResult</returns>
        [Cache.CacheAttribute]
        public GetTaxRegimeResult GetAll()
        {
            return clientAdapter.GetAll();
        }

        /// <summary>
        /// Gets the tax regime by identifier.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>A Result containing a GetTaxRegimeResult</returns>
        [Cache.CacheAttribute]
        public TaxRegime GetByID(string code)
        {
            // The lookup uses a code string, although the method name says ID.
            return clientAdapter.GetByID(code);
        }
    }
}
