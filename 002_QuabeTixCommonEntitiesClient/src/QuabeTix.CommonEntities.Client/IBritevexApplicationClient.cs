/*
 * Declares batch create, update and delete of BritevexApplication records, plus a query that
 * filters them with a LINQ expression predicate.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IBritevexApplicationClient
    {
        CreateBritevexApplicationResult Create(List<BritevexApplication> toCreate);
        UpdateBritevexApplicationResult Update(List<BritevexApplication> toUpdate);
        GetBritevexApplicationResult Get(Expression<Func<BritevexApplication, bool>> expression);
        /// <summary>
        /// Deletion takes Guid identifiers rather than entity objects.
        /// </summary>
        DeleteBritevexApplicationResult Delete(List<Guid> toDelete);
    }
}
