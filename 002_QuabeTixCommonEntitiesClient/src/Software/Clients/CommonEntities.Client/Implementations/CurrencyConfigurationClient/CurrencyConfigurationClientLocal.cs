/*
 * Runs currency configuration queries in process with the same layering as
 * CurrencyConfigurationClientInternal. A TransactionScope is opened from
 * TransactionHelper.TransactionOptions, a params object is built inside it, and a manager from
 * CurrencyConfigurationManager.CreateInstance answers the query. The manager's result is returned
 * directly after the manager and then the scope are disposed.
 */
using LanvoDor.Auth.Client;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using LanvoDor.CommonEntities.Core;
using LanvoDor.Common.Library.Public;
using System.Transactions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyConfigurationClientLocal : ICurrencyConfigurationClient
    {
        private string _authorizationHeader = string.Empty;
        public CurrencyConfigurationClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetCurrencyConfigurationResult Get(Expression<Func<CurrencyConfiguration, bool>> expression)
        {
            // The scope is created first, so the manager is created and queried while its ambient
            // transaction is current.
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                GetCurrencyConfigurationParams getCurrencyConfigurationParams = new GetCurrencyConfigurationParams();
                getCurrencyConfigurationParams.Expression = expression;
                using (var currencyConfigurationManagerInstance = CurrencyConfigurationManager.CreateInstance)
                {
                    return currencyConfigurationManagerInstance.Get(getCurrencyConfigurationParams);
                }
            }
        }

        /// <summary>
        /// pagingParams is copied into GetAllCurrencyConfigurationParams unchanged; any null
        /// handling is left to the manager.
        /// </summary>
        public GetAllCurrencyConfigurationResult GetAll(PagingParams pagingParams)
        {
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                GetAllCurrencyConfigurationParams getAllCurrencyConfigurationParams = new GetAllCurrencyConfigurationParams();
                getAllCurrencyConfigurationParams.PagingParams = pagingParams;
                using (var currencyConfigurationManagerInstance = CurrencyConfigurationManager.CreateInstance)
                {
                    return currencyConfigurationManagerInstance.GetAll(getAllCurrencyConfigurationParams);
                }
            }
        }
    }
}
