/*
 * Looks up TypeDay records by expression without a work identity, all at once, or singly by string
 * code through GetByCode.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITypeDayClient
    {
        GetTypeDayResult Get(Expression<Func<TypeDay, bool>> predicate);
        GetTypeDayResult GetAll();
        TypeDay GetByCode(string code);
    }
}
