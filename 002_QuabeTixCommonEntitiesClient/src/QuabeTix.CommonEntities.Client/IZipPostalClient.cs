/*
 * Looks up ZipPostal records by expression with a work identity Guid, all at once through GetAll,
 * or singly by string code.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IZipPostalClient
    {
        GetZipPostalResult Get(Expression<Func<ZipPostal, bool>> predicate, Guid identityWorkID);
        GetZipPostalResult GetAll();
        ZipPostal GetByID(string code);
    }
}
