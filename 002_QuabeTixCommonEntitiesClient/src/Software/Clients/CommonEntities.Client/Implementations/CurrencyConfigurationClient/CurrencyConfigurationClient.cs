/*
 * Forwards currency configuration queries to an adapter that ClientAdapterFactory picks once in
 * the constructor. The choice depends on this type, the authorization header and the adapter kind,
 * which is Local by default. A static helper also builds a new CurrencyConfiguration from
 * caller-supplied names and currency ID plus fixed formatting values.
 */
using Cache;
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyConfigurationClient : ICurrencyConfigurationClient
    {
        private ICurrencyConfigurationClient clientAdapter = null;

        public CurrencyConfigurationClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ICurrencyConfigurationClient>(GetType(),authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Static, so it works without a client instance. ID is a new Guid and CreationDate is the
        /// current UTC time, so two calls with equal arguments still differ in those two fields.
        /// </summary>
        public static CurrencyConfiguration GenerateCurrencyConfigurationObject(string singularName, string pluralName, string amountDescription, Guid currencyId)
        {
            return new CurrencyConfiguration()
            {
                ID = Guid.NewGuid(),
                Symbol = "$",
                Precision = 4,
                ExchangePrecision = 4,
                SymbolPosition = 1,
                SingularName = singularName,
                PluralName = pluralName,
                AmountDescription = amountDescription,
                CurrencyEntityID = currencyId,
                CreationDate = DateTime.UtcNow,
            };
        }

        [CacheAttribute]
        public GetCurrencyConfigurationResult Get(Expression<Func<CurrencyConfiguration, bool>> expression)
        {
            return clientAdapter.Get(expression);
        }

        [CacheAttribute]
        public GetAllCurrencyConfigurationResult GetAll(PagingParams pagingParams)
        {
            return clientAdapter.GetAll(pagingParams);
        }
    }
}
