using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema;
using static QuabeTix.CommonApp.Client.ClientConfiguration;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Implementacion del api proxy del service.
    /// </summary>
    public class ExchangeRateClient : IExchangeRateClient
    {
        #region Variables
        /// <summary>
        /// Adaptador de IExchangeRateClient. 
        /// </summary>
        private IExchangeRateClient clientAdapter = null;
        #endregion

        #region "Constructores"
        /// <summary>
        /// Inicializa una nueva instancia de la clase
        /// </summary>
        /// <param name="authorizationHeader">Token de autorización para la persona.</param>
        /// <param name="clientadapter"> Tipo de Cliente </param>
        public ExchangeRateClient(string authorizationHeader, ClientAdapter clientadapter = ClientAdapter.Proxy)
        {
            // This client defaults to Proxy, while CustomUserSettingClient defaults to Local.
            // Without an argument, calls go through the service. The adapter stays fixed for the
            // life of the instance.
            clientAdapter = ClientAdapterFactory.GetInstance<IExchangeRateClient>(GetType(), authorizationHeader, clientadapter);

        }
        #endregion

        #region METODOS

        /// <summary>
        /// Metodo que retorna un objeto y sus valores ya inicializados 
        /// </summary>
        /// <returns>el objeto inicializado</returns>
        public ExchangeRate GenerateExchangeRateObject()
        {
            // Every Guid except company is new on each call, so the currency, base currency and
            // instance IDs are random and unrelated. CreationDate and Date read UtcNow separately
            // and may differ by a few ticks. Rate and Type are fixed literals, and 001 is simply
            // the integer 1.
            return new ExchangeRate()
            {
                ID = Guid.NewGuid(),
                company = IDENTITYWORKID,
                user = Guid.NewGuid(),
                CurrencyEntityID = Guid.NewGuid(),
                BaseCurrencyEntityID = Guid.NewGuid(),
                CreationDate = DateTime.UtcNow,
                Date = DateTime.UtcNow,
                Rate = 43980584m,
                Type = 001,      
                InstanceID = Guid.NewGuid(),
            };
        }
        #endregion

        #region Metodos Implementados
        /// <summary>
        /// Se crea usando el método proxy
        /// </summary>
        /// <param name="toCreate"> Declaramos los parámetros para buscar si es que hay alguna  (toCreate). </param>
        /// <param name="identityWorkID"> id de la persona que realiza la búsqueda. </param>
        public CreateExchangeRateResult Create(List<ExchangeRate> toCreate, Guid identityWorkID)
        {
            // The list and identity are forwarded unchanged, with no null or empty check here.
            return clientAdapter.Create(toCreate, identityWorkID);
        }

        /// <summary>
        /// Metodo que actualiza Tipo de cambios.
        /// </summary>
        /// <param name="toUpdate">la entidad a actualizar</param>
        /// <param name="identityWorkID">del usuario</param>
        public UpdateExchangeRateResult Update(List<ExchangeRate> toUpdate, Guid identityWorkID)
        {
            return clientAdapter.Update(toUpdate, identityWorkID);
        }

        /// <summary>
        /// Metodo que busca por expression.
        /// </summary>
        /// <param name="expression">filtro a buscar.</param>
        /// <param name="identityWorkID">De la persona.</param>
        /// <returns>lista del resultado.</returns>
        public GetExchangeRateResult Get(Expression<Func<ExchangeRate, bool>> expression, Guid identityWorkID)
        {
            // The filter stays an Expression, so the adapter receives the tree itself rather than
            // a compiled delegate.
            return clientAdapter.Get(expression, identityWorkID);
        }

        /// <summary>
        /// Metodo que retorna una tasa de rechange en base a una moneda una fecha y el actual
        /// </summary>
        /// <param name="currencyEntityID">el identificador de la moneda a obtener</param>
        /// <param name="baseCurrencyEntityID">el identificador de la moneda base</param>
        /// <param name="instanceID">el Identificador de la instancia</param>
        /// <param name="identityWorkID">La identidad de la persona</param>
        /// <param name="date">la fecha</param>
        /// <returns>resultado de la tasa de exchange rate</returns>
        public GetExchangeRateCurrenciesDateResult GetExchangeRateCurrenciesDate(Guid currencyEntityID, Guid baseCurrencyEntityID, Guid instanceID, Guid identityWorkID, DateTime date)
        {
            // The currency and base currency IDs are both Guids, so swapping them would still
            // compile and would ask for the inverse pair. The argument order must match the
            // adapter exactly.
            return clientAdapter.GetExchangeRateCurrenciesDate(currencyEntityID, baseCurrencyEntityID, instanceID, identityWorkID, date);
        }

        /// <summary>
        /// Metodo que retorna un grafico analitico de los ultimos 3 años anteriores
        /// </summary>
        /// <param name="years">el numero de years para obtener la historia</param>
        /// <param name="baseCurrencyEntityID">la moneda base</param>
        /// <param name="currencyEntityID">la moneda a consultar</param>
        /// <param name="identityWorkID">la identidad de la persona</param>
        /// <param name="instanceID">el instance id</param>
        /// <returns>lresultado de los grupos analiticos</returns>
        public GetExchangeHistoryResult GetExchangeHistory(List<int> years, Guid baseCurrencyEntityID, Guid currencyEntityID, Guid identityWorkID, Guid instanceID)
        {
            // The parameter order here differs from GetExchangeRateCurrenciesDate: base currency
            // comes before currency, and identity comes before instance. Since all four are Guids,
            // a swap would not be caught by the compiler.
            return clientAdapter.GetExchangeHistory(years, baseCurrencyEntityID, currencyEntityID, identityWorkID, instanceID);
        }

        /// <summary>
        /// Metodo que elimina.
        /// </summary>
        /// <param name="toDelete">los guid a borrar.</param>
        /// <param name="identityWorkID">del usuario</param>
        public DeleteExchangeRateResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            // The IDs are passed as given. No filtering of empty or duplicate entries happens
            // here.
            return clientAdapter.Delete(toDelete, identityWorkID);
        }
        #endregion
    }
}
