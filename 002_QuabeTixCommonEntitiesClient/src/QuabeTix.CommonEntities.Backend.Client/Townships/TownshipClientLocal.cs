using QuabeTix.CommonEntities.Core;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using System.Transactions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Client
    /// Implements the <see cref="ITownshipClient" />
    /// </summary>
    /// <seealso cref="ITownshipClient" />
    public class TownshipClientLocal : ITownshipClient
    {
        /// <summary>
        /// The authorization header
        /// </summary>
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        public TownshipClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        /// <summary>
        /// Manages the GetTownships operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param>
        /// <returns>Response according to input</returns>
        public GetTownshipResult Get(Expression<Func<Township, bool>> predicate, Guid identityWorkID)
        {
            // Unlike TaxRegimeClientLocal, township reads run without a TransactionScope.
            var manager = TownshipManager.Instance;
            // The predicate and IdentityWorkID go together in one parameter object, the same shape
            // TownshipClientProxy sends to the service.
            var parameter = new GetTownshipParams
            {
                predicate = predicate,
                IdentityWorkID = identityWorkID
            };
            var result = manager.Get(parameter);
            return result;
        }

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>Response according to input</returns>
        public GetTownshipResult GetAll()
        {
            var manager = TownshipManager.Instance;
            // GetAll takes no IdentityWorkID, so the caller cannot narrow it the way Get can.
            var result = manager.GetAll();
            return result;
        }
        /// <summary>
        /// Gets the Townships from database by id.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Response according to input</returns>
        public Township GetByID(string code)
        {
            var manager = TownshipManager.Instance;
            // The code is passed through without checks; how null or empty codes are handled is
            // left to the manager.
            var result = manager.GetByID(code);
            return result;
        }

    }
}
