/*
 * Looks up TypeDeduction records by expression without a work identity, all at once, or singly by
 * string code through GetByCode.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITypeDeductionClient
    {
        GetTypeDeductionResult Get(Expression<Func<TypeDeduction, bool>> predicate);
        GetTypeDeductionResult GetAll();
        TypeDeduction GetByCode(string code);
    }
}
