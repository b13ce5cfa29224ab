/*
 * Looks up Township records by expression with a work identity Guid, all at once through GetAll,
 * or singly by string code.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITownshipClient
    {
        GetTownshipResult Get(Expression<Func<Township, bool>> predicate, Guid identityWorkID);
        GetTownshipResult GetAll();
        Township GetByID(string code);
    }
}
