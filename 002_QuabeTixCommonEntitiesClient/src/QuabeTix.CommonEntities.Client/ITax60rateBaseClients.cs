/*
 * Queries TaxRateBase records by expression with a work identity Guid, or by tax code and tax type
 * passed in one parameter object.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITaxRateBaseClient
    {
        GetTaxRateBaseResult Get(System.Linq.Expressions.Expression<Func<TaxRateBase, bool>> expression, Guid identityWorkID);
        GetTaxRateBaseResult GetByTaxCodeAndTaxType(GetByTaxCodeAndTaxTypeParams arguments);
    }
}
