/*
 * Looks up Currency records by expression with a work identity Guid, all at once through GetAll,
 * or singly by string code.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ICurrencyClient
    {
        GetCurrencyResult Get(Expression<Func<Currency, bool>> predicate, Guid identityWorkID);
        GetCurrencyResult GetAll();
        Currency GetByID(string code);
    }
}
