/*
 * Runs currency configuration queries in process through CurrencyConfigurationManager. Each method
 * opens a TransactionScope with TransactionHelper.TransactionOptions, creates a manager with
 * CreateInstance inside it, and returns the manager's result. The two using blocks unwind in
 * reverse order, so the manager is disposed before the scope.
 */
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using System.Transactions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyConfigurationClientInternal : ICurrencyConfigurationClient
    {
        private string _authorizationHeader = string.Empty;

        public CurrencyConfigurationClientInternal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetCurrencyConfigurationResult Get(Expression<Func<CurrencyConfiguration, bool>> expression)
        {

            // The scope is opened before the manager is created, so everything the manager does
            // runs while this scope's ambient transaction is current.
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                using (var manager = CurrencyConfigurationManager.CreateInstance)
                {
                    return manager.Get(new GetCurrencyConfigurationParams()
                    {
                        Expression = expression
                    });
                }
            }
        }

        public GetAllCurrencyConfigurationResult GetAll(PagingParams pagingParams)
        {
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                using (var manager = CurrencyConfigurationManager.CreateInstance)
                {
                    // The paging parameters are forwarded unchanged in PagingParams.
                    return manager.GetAll(new GetAllCurrencyConfigurationParams()
                    {
                        PagingParams = pagingParams
                    });
                }
            }
        }
    }
}
