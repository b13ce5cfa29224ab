/*
 * Looks up TypePerception records by expression without a work identity, all at once, or singly by
 * string code through GetByCode.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITypePerceptionClient
    {
        GetTypePerceptionResult Get(Expression<Func<TypePerception, bool>> predicate);
        GetTypePerceptionResult GetAll();
        TypePerception GetByCode(string code);

    }
}
