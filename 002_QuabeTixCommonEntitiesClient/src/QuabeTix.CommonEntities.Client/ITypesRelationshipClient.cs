/*
 * Looks up TypeRelationship records by expression with a work identity Guid, all at once through
 * GetAll, or singly by a string code passed to GetByID.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITypesRelationshipClient
    {
        GetTypesRelationshipResult Get(Expression<Func<TypeRelationship, bool>> predicate, Guid identityWorkID);
        GetTypesRelationshipResult GetAll();
        TypeRelationship GetByID(string code);
    }
}
