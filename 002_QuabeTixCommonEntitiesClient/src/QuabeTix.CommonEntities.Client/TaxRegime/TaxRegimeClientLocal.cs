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
    /// Implements the <see cref="ITaxRegimeClient" />
    /// </summary>
    /// <seealso cref="ITaxRegimeClient" />
    public class TaxRegimeClientLocal : ITaxRegimeClient
    {
        /// <summary>
        /// The authorization header
        /// </summary>
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        public TaxRegimeClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        /// <summary>
        /// Manages the GetTaxRegimes operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param>
        /// <returns>Response according to input</returns>
        public GetTaxRegimeResult Get(Expression<Func<TaxRegime, bool>> predicate, Guid identityWorkID)
        {
            // Each read opens its own TransactionScope with the shared TransactionHelper options.
            // The return sits inside the using, so the scope is disposed only after the manager
            // call has finished.
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var manager = TaxRegimeManager.Instance;
                // The predicate and IdentityWorkID are wrapped in the same parameter shape that
                // TaxRegimeClientProxy sends.
                var parameter = new GetTaxRegimeParams
                {
                    predicate = predicate,
                    IdentityWorkID = identityWorkID
                };
                var result = manager.Get(parameter);
                return result;
            }
        }
        /// <summary>
        /// Manages the GetTaxRegimen operation and determines the response
        /// </summary>
        /// <param name="search">The search.</param>
        /// <returns>Response according to input</returns>
        public GetTaxRegimenResults GetTaxRegimen(GetTaxRegimenParams search)
        {
            // The search object goes to the manager unchanged, inside its own scope.
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var manager = TaxRegimeManager.Instance;
                return manager.GetTaxRegimen(search);
            }
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>Response according to input</returns>
        public GetTaxRegimeResult GetAll()
        {
            // GetAll opens a separate scope, so it does not share a transaction with any other
            // call.
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var manager = TaxRegimeManager.Instance;
                var result = manager.GetAll();
                return result;
            }
        }
        /// <summary>
        /// Gets the TaxRegimes from database by id.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Response according to input</returns>
        public TaxRegime GetByID(string code)
        {
            // The code is passed through without checks, and the result, including null, is
            // returned as the manager gives it.
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var manager = TaxRegimeManager.Instance;
                var result = manager.GetByID(code);
                return result;
            }
        }
    }
}
