/*
 * Exposes currency lookups through one interface and delegates every call to an adapter chosen
 * when the object is built. The constructor asks ClientAdapterFactory for an ICurrencyClient that
 * matches this type, the authorization header and the requested adapter kind. Each query method
 * then forwards its arguments unchanged and returns the adapter's result.
 */
using System;
using Cache;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Client
{
  public  class CurrencyClient : ICurrencyClient
    {
        private ICurrencyClient clientAdapter = null;

        /// <summary>
        /// Unlike the other front clients in this document, which default to Local, this one
        /// defaults to the Proxy adapter.
        /// </summary>
        public CurrencyClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ICurrencyClient>(GetType(),authorizationHeader,clientadapter);
        }

        /// <summary>
        /// Builds a sample Currency with fixed code, name, Decimal and Percent values; only the ID
        /// differs between calls.
        /// </summary>
        public Currency GenerateCurrencyObject()
        {
            return new Currency()
            {
                ID = Guid.NewGuid(),
                Code = "MNX",
                Decimal = 2,
                Percent = (decimal)(35),
                Name = "Peso Mexicano"
            };
        }

        [CacheAttribute]
        public GetCurrencyResult Get(System.Linq.Expressions.Expression<Func<Currency, bool>> predicate, Guid identityWorkID)
        {
            return clientAdapter.Get(predicate, identityWorkID);
        }

        [CacheAttribute]
        public GetCurrencyResult GetAll()
        {
            return clientAdapter.GetAll();
        }

        [CacheAttribute]
        public Currency GetByID(string code)
        {
            return clientAdapter.GetByID(code);
        }
    }
}
