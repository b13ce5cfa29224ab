/*
 * Wraps base exchange rate calls: reads go to an IBaseExchangeRateClient chosen at construction,
 * and writes are refused. The constructor gets that instance from ClientAdapterFactory, passing
 * this type, the header and the adapter kind, which is Local by default. Get and GetAll carry
 * CacheAttribute and return whatever the adapter returns. Create and Update throw
 * NotSupportedException before reaching the adapter.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Wrapper para llamadas de BaseExchangeRate hechas por un cliente.
    /// </summary>
    public class BaseExchangeRateClient : IBaseExchangeRateClient
    {
        private IBaseExchangeRateClient clienteAdapter = null;
        /// <summary>
        /// Wrapper para llamadas al cliente de tasas base de cambio utilizando el microservicio
        /// </summary>
        /// <param name="authorizationHeader"></param>
        public BaseExchangeRateClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientAdapter = ClientConfiguration.ClientAdapter.Local)
        {
            clienteAdapter = ClientAdapterFactory.GetInstance<IBaseExchangeRateClient>(this.GetType(), authorizationHeader, clientAdapter);
        }
        public CreateBaseExchangeRateResult Create(CreateBaseExchangeRateParams CreateParams)
        {
            // Creation is refused by this wrapper even when the chosen adapter, such as the local
            // one, implements Create.
            throw new NotSupportedException();
        }
        [CacheAttribute]
        public GetBaseExchangeRateResult Get(GetBaseExchangeRateParams GetParams)
        {
            return clienteAdapter.Get(GetParams);
        }
        [CacheAttribute]
        public GetAllBaseExchangeRateResult GetAll()
        {
            return clienteAdapter.GetAll();
        }

        public UpdateBaseExchangeRateResult Update(UpdateBaseExchangeRateParams UpdateParams)
        {
            throw new NotSupportedException();
        }
    }
}
