/*
 * Declares batch create, update and delete of FavoriteCompany records, plus a query that filters
 * them with a LINQ expression predicate.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IFavoriteCompanyClient
    {
        CreateFavoriteCompanyResult Create(List<FavoriteCompany> toCreate);
        UpdateFavoriteCompanyResult Update(List<FavoriteCompany> toUpdate);
        GetFavoriteCompanyResult Get(Expression<Func<FavoriteCompany, bool>> expression);
        /// <summary>
        /// Deletion takes Guid identifiers rather than entity objects.
        /// </summary>
        DeleteFavoriteCompanyResult Delete(List<Guid> toDelete);
    }
}
