/*
 * Forwards currency entity queries (Get and GetAll) to an adapter that ClientAdapterFactory
 * chooses once, Local by default, and returns its results unchanged. A static helper builds new
 * CurrencyEntity objects for callers.
 */
using Cache;
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyEntityClient : ICurrencyEntityClient
    {
        private ICurrencyEntityClient clientAdapter = null;

        public CurrencyEntityClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ICurrencyEntityClient>(GetType(),authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Fills code, name and description from the arguments, gives a new Guid ID and the current
        /// UTC time, and sets StatusID to 1. Nothing is validated, so null or empty strings pass
        /// through.
        /// </summary>
        public static CurrencyEntity GenerateCurrencyEntityObject(string code, string name, string description)
        {
            return new CurrencyEntity()
            {
                ID = Guid.NewGuid(),
                Code = code,
                Name = name,
                Description = description,
                CreationDate = DateTime.UtcNow,
                StatusID = 1
            };
        }

        [CacheAttribute]
        public GetCurrencyEntityResult Get(Expression<Func<CurrencyEntity, bool>> expression)
        {
            return clientAdapter.Get(expression);
        }

        [CacheAttribute]
        public GetAllCurrencyResult GetAll(PagingParams pagingParameters)
        {
            return clientAdapter.GetAll(pagingParameters);
        }
    }
}
