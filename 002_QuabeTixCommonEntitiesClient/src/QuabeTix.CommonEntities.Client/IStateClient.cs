/*
 * Looks up State records by expression with a work identity Guid, all at once through GetAll, or
 * singly by string code.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IStateClient
    {
        GetStateResult Get(Expression<Func<State, bool>> predicate, Guid identityWorkID);
        GetStateResult GetAll();
        State GetByID(string code);
    }
}
