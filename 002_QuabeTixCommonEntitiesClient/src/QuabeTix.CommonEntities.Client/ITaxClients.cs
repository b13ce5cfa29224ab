/*
 * Queries Tax records with an expression predicate together with a work identity Guid.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITaxClient
    {
        GetTaxResult Get(System.Linq.Expressions.Expression<Func<Tax, bool>> expression, Guid identityWorkID);
    }
}
