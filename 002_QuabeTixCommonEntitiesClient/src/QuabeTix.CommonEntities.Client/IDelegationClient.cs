/*
 * Looks up Delegation records by expression with a work identity Guid, all at once through GetAll,
 * or singly by string code.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IDelegationClient
    {
        GetDelegationResult Get(Expression<Func<Delegation, bool>> predicate, Guid identityWorkID);
        GetDelegationResult GetAll();
        Delegation GetByID(string code);
    }
}
