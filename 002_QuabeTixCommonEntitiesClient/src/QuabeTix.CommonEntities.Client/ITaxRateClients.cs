/*
 * Queries TaxRate records with an expression predicate together with a work identity Guid.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITaxRateClient
    {
        GetTaxRateResult Get(System.Linq.Expressions.Expression<Func<TaxRate, bool>> expression, Guid identityWorkID);
    }
}
