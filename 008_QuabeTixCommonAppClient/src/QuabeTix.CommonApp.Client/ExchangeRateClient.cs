/*
 * Declares synchronous create, update, expression-based get and delete of ExchangeRate records
 * under an identityWorkID, plus two lookups keyed by a currency pair.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface IExchangeRateClient
    {
        CreateExchangeRateResult Create(List<ExchangeRate> toCreate, Guid identityWorkID);

        UpdateExchangeRateResult Update(List<ExchangeRate> toUpdate, Guid identityWorkID);

        GetExchangeRateResult Get(Expression<Func<ExchangeRate, bool>> expression, Guid identityWorkID);

        /// <summary>
        /// Takes the currency Guid before the base currency Guid, plus a single DateTime.
        /// GetExchangeHistory below takes the base currency first and a list of int years.
        /// </summary>
        GetExchangeRateCurrenciesDateResult GetExchangeRateCurrenciesDate(Guid currencyEntityID, Guid baseCurrencyEntityID, Guid instanceID, Guid identityWorkID, DateTime date);

        GetExchangeHistoryResult GetExchangeHistory(
            List<int> years,
            Guid baseCurrencyEntityID,
            Guid currencyEntityID,
            Guid identityWorkID,
            Guid instanceID);

        DeleteExchangeRateResult Delete(List<Guid> toDelete, Guid identityWorkID);
    }
}
