/*
 * Looks up currency-to-fiscal-code relationships in process through
 * CurrencyFiscalRelationshipsManager. Each method creates a manager with CreateInstance in a using
 * block, wraps the list argument in its params object, and returns the manager's result. That
 * result is computed before the manager is disposed.
 */
using LanvoDor.Auth.Client;
using LanvoDor.Common.Proxy;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyFIscalRelationShipsClientLocal : ICurrencyFIscalRelationShipsClient
    {
        private string _authorizationHeader = string.Empty;
        public CurrencyFIscalRelationShipsClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetByCurrencyIdResult GetByCurrencyId(List<Guid> currencyIds)
        {
            using (var manager = CurrencyFiscalRelationshipsManager.CreateInstance)
            {
                var entity = manager.GetByCurrencyId(new GetByCurrencyIdParams()
                {
                    CurrencyIds = currencyIds
                });
                return entity;
            }
        }

        /// <summary>
        /// fiscalCodes goes into FiscalCodes as the same list instance; null, empty or duplicate
        /// codes are not filtered here.
        /// </summary>
        public GetByFIscalCodeResult GetByFiscalCode(List<string> fiscalCodes)
        {
            using (var manager = CurrencyFiscalRelationshipsManager.CreateInstance)
            {
                var entity = manager.GetByFiscalCode(new GetByFiscalCodeParams()
                {
                    FiscalCodes = fiscalCodes
                });
                return entity;
            }
        }
    }
}
