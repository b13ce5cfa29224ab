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
    /// Implements the <see cref="ITypeDeductionClient" />
    /// </summary>
    /// <seealso cref="ITypeDeductionClient" />
    public class TypeDeductionClientLocal : ITypeDeductionClient
    {
        /// <summary>
        /// The authorization header
        /// </summary>
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        public TypeDeductionClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        /// <summary>
        /// Manages the GetTypeDeductions operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>A Result containing a GetTypeDeductionResult</returns>
        public GetTypeDeductionResult Get(Expression<Func<TypeDeduction, bool>> predicate)
        {
            // Reads go straight to the manager singleton, with no TransactionScope opened.
            var manager = TypeDeductionManager.Instance;
            // The parameter object carries only the predicate, because this interface has no
            // IdentityWorkID.
            var parameter = new GetTypeDeductionParams
            {
                predicate = predicate
            };
            var result = manager.Get(parameter);
            return result;
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>A Result containing a GetTypeDeductionResult</returns>
        public GetTypeDeductionResult GetAll()
        {
            var manager = TypeDeductionManager.Instance;
            // The manager's result is returned as it is, with no filtering or null handling in
            // this class.
            var result = manager.GetAll();
            return result;
        }
        /// <summary>
        /// Gets type deduction by code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Response according to input</returns>
        public TypeDeduction GetByCode(string code)
        {
            var manager = TypeDeductionManager.Instance;
            // The code is not checked here; how null or empty codes are handled is left to the
            // manager.
            var result = manager.GetByCode(code);
            return result;
        }
    }
}
