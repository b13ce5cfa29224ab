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
    /// Implements the <see cref="ITypeDayClient" />
    /// </summary>
    /// <seealso cref="ITypeDayClient" />
    public class TypeDayClientLocal : ITypeDayClient
    {
        /// <summary>
        /// The authorization header
        /// </summary>
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        public TypeDayClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// Manages the GetTypeDays operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>A Result containing a GetTypeDayResult</returns>
        public GetTypeDayResult Get(Expression<Func<TypeDay, bool>> predicate)
        {
            // Reads go straight to the manager singleton with no TransactionScope.
            var manager = TypeDayManager.Instance;
            // The parameter object carries only the predicate, since this interface has no
            // IdentityWorkID.
            var parameter = new GetTypeDayParams
            {
                predicate = predicate
            };
            var result = manager.Get(parameter);
            return result;
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>A Result containing a GetTypeDayResult</returns>
        public GetTypeDayResult GetAll()
        {
            var manager = TypeDayManager.Instance;
            // The manager's result is returned as it is, with no filtering or null handling here.
            var result = manager.GetAll();
            return result;
        }
        /// <summary>
        /// Gets type day by code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Response according to input</returns>
        public TypeDay GetByCode(string code)
        {
            var manager = TypeDayManager.Instance;
            // The code is not checked here; how null or empty codes are handled is left to the
            // manager.
            var result = manager.GetByCode(code);
            return result;
        }
    }
}
