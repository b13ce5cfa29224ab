/*
 * Forwards lookups of currency-to-fiscal-code relationships, each taking a list, to an adapter
 * that ClientAdapterFactory chooses once, Local by default. It returns the adapter's result
 * unchanged.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.CommonEntities.Core;
using Cache;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyFIscalRelationShipsClient : ICurrencyFIscalRelationShipsClient
    {
        private ICurrencyFIscalRelationShipsClient clientAdapter = null;
        public CurrencyFIscalRelationShipsClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ICurrencyFIscalRelationShipsClient>(GetType(),authorizationHeader, clientadapter);
        }

        /// <summary>
        /// The list of IDs is handed over as is, with no check for null, empty or duplicate
        /// entries.
        /// </summary>
        [CacheAttribute]
        public GetByCurrencyIdResult GetByCurrencyId(List<Guid> currencyIds)
        {
            return clientAdapter.GetByCurrencyId(currencyIds);
        }

        [CacheAttribute]
        public GetByFIscalCodeResult GetByFiscalCode(List<string> fiscalCodes)
        {
            return clientAdapter.GetByFiscalCode(fiscalCodes);
        }
    }
}
