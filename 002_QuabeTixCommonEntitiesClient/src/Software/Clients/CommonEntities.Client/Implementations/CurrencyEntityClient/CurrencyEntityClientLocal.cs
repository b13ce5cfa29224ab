/*
 * Handles currency entity queries in process with the same steps as CurrencyEntityClientInternal.
 * Each call creates a CurrencyEntityManager with CreateInstance, fills a params object, and
 * returns the manager's result before the using block disposes the manager.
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
    public class CurrencyEntityClientLocal : ICurrencyEntityClient
    {
        private string _authorizationHeader = string.Empty;
        public CurrencyEntityClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// The expression is handed over unevaluated as an expression tree, so how it is applied is
        /// up to the manager.
        /// </summary>
        public GetCurrencyEntityResult Get(Expression<Func<CurrencyEntity, bool>> expression)
        {
            using (var currencyEntityManagerInstance = CurrencyEntityManager.CreateInstance)
            {
                GetCurrencyEntityParams getCurrencyEntityParams = new GetCurrencyEntityParams();
                getCurrencyEntityParams.Expression = expression;
                return currencyEntityManagerInstance.Get(getCurrencyEntityParams);
            }
        }

        /// <summary>
        /// Each call creates its own manager, so nothing carries over between Get and GetAll.
        /// </summary>
        public GetAllCurrencyResult GetAll(PagingParams pagingParams)
        {
            using (var currencyEntityManagerInstance = CurrencyEntityManager.CreateInstance)
            {
                GetAllCurrencyParams getAllCurrencyParams = new GetAllCurrencyParams();
                getAllCurrencyParams.PagingParams = pagingParams;

                return currencyEntityManagerInstance.GetAll(getAllCurrencyParams);
            }
        }
    }
}
