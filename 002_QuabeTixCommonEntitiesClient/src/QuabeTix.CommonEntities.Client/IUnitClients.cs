/*
 * Looks up Unit records by expression with a work identity Guid, all at once through GetAll, or
 * singly by string code.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IUnitClient
    {
        GetUnitResult Get(Expression<Func<Unit, bool>> predicate, Guid identityWorkID);
        GetUnitResult GetAll();
        Unit GetByID(string code);
    }
}
