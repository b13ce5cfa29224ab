/*
 * Looks up Country records by expression with a work identity Guid, all at once through GetAll, or
 * singly by string code.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ICountryClient
    {
        GetCountryResult Get(Expression<Func<Country, bool>> predicate, Guid identityWorkID);
        GetCountryResult GetAll();
        Country GetByID(string code);
    }
}
