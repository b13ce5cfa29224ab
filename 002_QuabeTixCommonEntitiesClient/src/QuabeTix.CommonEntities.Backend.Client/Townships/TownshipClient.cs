using LanvoDor.Auth.Client;
using LanvoDor.Auth.Schema.Result;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to get all townships
    /// Implements the <see cref="ITownshipClient" />
    /// </summary>
    /// <seealso cref="ITownshipClient" />
    public class TownshipClient : ITownshipClient
    {
        /// <summary>
        /// Client
        /// </summary>
        private ITownshipClient clientAdapter = null;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        /// <param name="clientadapter">The clientadapter to use.</param>
        public TownshipClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The Local adapter is the default. The adapter is fixed for the life of the instance.
            clientAdapter = ClientAdapterFactory.GetInstance<ITownshipClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Generates the township object.
        /// </summary>
        /// <returns>Returns the response as Township object.</returns>
        public Township GenerateTownshipObject()
        {
            // This builds a Township in memory only; nothing is stored or sent. Each call gets a
            // new ID while every other field holds the same fixed value, so two generated objects
            // differ only by ID.
            return new Township()
            {
                ID = Guid.NewGuid(),
                Code = "Ex9",
                Name = "Exbbfeae2f320d4d298013a964bfb90676",
                ZipCode = "Ex4c6",
                Description = "Ex69553d0d312d47e5ac74ca24979a5a25"
            };
        }

        /// <summary>
        /// Gets the township.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param>
        /// <returns>A Result containing a GetTownshipResult</returns>
        [Cache.CacheAttribute]
        public GetTownshipResult Get(Expression<Func<Township, bool>> predicate, Guid identityWorkID)
        {
            // The adapter's result is returned unchanged, including null from the proxy when the
            // body is empty.
            return clientAdapter.Get(predicate, identityWorkID);
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>A Result containing a GetTownshipResult</returns>
        [Cache.CacheAttribute]
        public GetTownshipResult GetAll()
        {
            return clientAdapter.GetAll();
        }

        /// <summary>
        /// Gets the township by identifier.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>A Result containing a GetTownshipResult</returns>
        [Cache.CacheAttribute]
        public Township GetByID(string code)
        {
            // The lookup uses a code string, although the method name says ID.
            return clientAdapter.GetByID(code);
        }

    }
}
