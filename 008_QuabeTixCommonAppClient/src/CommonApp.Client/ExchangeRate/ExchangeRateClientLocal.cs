using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Clase para implementar las operaciones básicas de ExchangeRate.
    /// </summary>
    /// <remarks>
    /// Nota: Esta prueba ejecuta el método <see cref="ExchangeRateManager"/> en el <see cref="CommonApp.Core"/>
    /// </remarks>
    public class ExchangeRateClientLocal : IExchangeRateClient
    {
        #region "variables"
        /// <summary>
        /// Registro del header de autorizacion.
        /// </summary>
        private string _authorizationHeader = string.Empty;
        #endregion

        #region METODOS

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="authorizationHeader">Header de autorizacion.</param>
        public ExchangeRateClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// Creamos el exchange rate
        /// </summary>
        /// <param name="toCreate">lista de tods los exchange rate a crear</param>
        /// <param name="identityWorkID">El identificador de la persssssona</param>
        /// <returns>resultado de la creacion</returns>
        public CreateExchangeRateResult Create(List<ExchangeRate> toCreate, Guid identityWorkID)
        {
            // Every method here takes ExchangeRateManager.Instance without a using block, so
            // nothing is disposed in this class. The manager's lifetime is left to
            // ExchangeRateManager. This differs from the CustomUserSetting local client, which
            // disposes a manager on each call.
            var lm = ExchangeRateManager.Instance;
            // The list is assigned to the ExchangeRate property of the params object. No check for
            // a null or empty list happens before the manager call.
            var result = lm.Create(new CreateExchangeRateParams() { IdentityWorkID = identityWorkID, ExchangeRate = toCreate });
            return result;
        }

        /// <summary>
        /// Metodo que actualiza Tipo de cambios.
        /// </summary>
        /// <param name="toUpdate">Declaramos los parámetros para realizar la operación</param>
        /// <param name="identityWorkID"> id de la persona que realiza la búsqueda.</param> 
        public UpdateExchangeRateResult Update(List<ExchangeRate> toUpdate, Guid identityWorkID)
        {
            var lm = ExchangeRateManager.Instance;
            // The manager's result is returned unchanged, as in Create.
            var result = lm.Update(new UpdateExchangeRateParams() { IdentityWorkID = identityWorkID, ExchangeRate = toUpdate });
            return result;
        }

        /// <summary>
        /// Metodo que busca por expression.
        /// </summary>
        /// <param name="expression">filtro a buscar.</param>
        /// <param name="identityWorkID">De la persona.</param>
        /// <returns>lista del resultado.</returns>
        public GetExchangeRateResult Get(Expression<Func<ExchangeRate, bool>> expression, Guid identityWorkID)
        {
            var lm = ExchangeRateManager.Instance;
            // The expression tree is handed to the manager untouched, together with the caller's
            // identity.
            var result = lm.Get(new GetExchangeRateParams() { IdentityWorkID = identityWorkID, Expression = expression });
            return result;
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
            var lm = ExchangeRateManager.Instance;
            // Fields are set by name, so their order here has no effect. Each argument maps one to
            // one, and the two currency IDs must reach the right fields because both are Guids and
            // a mix-up would still compile.
            var result = lm.GetExchangeRateCurrenciesDate(new GetExchangeRateCurrenciesDateParams() { BaseCurrencyEntityID = baseCurrencyEntityID, CurrencyEntityID = currencyEntityID, Date = date, IdentityWorkID = identityWorkID, InstanceID = instanceID });
            return result;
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
            var lm = ExchangeRateManager.Instance;
            // The years list goes through as given. This method enforces no count or range on it.
            var result = lm.GetExchangeHistory(new GetExchangeHistoryParams() { Years =  years, BaseCurrencyEntityID = baseCurrencyEntityID, CurrencyEntityID = currencyEntityID, IdentityWorkID = identityWorkID, InstanceID = instanceID });
            return result;
        }

        /// <summary>
        /// Metodo que borra un los ids de exchange rate
        /// </summary>
        /// <param name="toDelete">la lista de entidades a borrar</param>
        /// <param name="identityWorkID">la identidad de la persona</param>
        public DeleteExchangeRateResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            var lm = ExchangeRateManager.Instance;
            // toDelete becomes ExchangeRateIds unchanged, with no check for empty or duplicate
            // IDs.
            var result = lm.Delete(new DeleteExchangeRateParams() { ExchangeRateIds = toDelete, IdentityWorkID = identityWorkID });
            return result;
        }
        #endregion
    }
}
