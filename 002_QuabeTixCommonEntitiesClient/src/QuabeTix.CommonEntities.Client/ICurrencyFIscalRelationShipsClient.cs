/*
 * Looks up currency and fiscal relationships in batches, either from a list of fiscal code strings
 * or from a list of currency Guids.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    public interface ICurrencyFIscalRelationShipsClient 
    {
        GetByFIscalCodeResult GetByFiscalCode(List<string> fiscalCodes);
        GetByCurrencyIdResult GetByCurrencyId(List<Guid> currencyIds);
    }
}
