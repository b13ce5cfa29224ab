/*
 * Looks up Locality records by expression with a work identity Guid, all at once through GetAll,
 * or singly by string code.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ILocalityClient
    {
        GetLocalityResult Get(Expression<Func<Locality, bool>> predicate, Guid identityWorkID);
        GetLocalityResult GetAll();
        Locality GetByID(string code);
    }
}
