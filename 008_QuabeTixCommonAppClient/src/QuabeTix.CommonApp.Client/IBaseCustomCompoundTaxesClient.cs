/*
 * Contract for custom compound taxes scoped by identity-work ID. Both reads also need instance and
 * user IDs.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface IBaseCustomCompoundTaxesClient
    {
        CreateBaseCustomCompoundTaxesResult Create(List<BaseCustomCompoundTaxes> toCreate, Guid identityWorkID);
        UpdateBaseCustomCompoundTaxesResult Update(List<BaseCustomCompoundTaxes> toUpdate, Guid identityWorkID);
        /// <summary>
        /// Filters by a trailing predicate and shares its result type with the unfiltered GetAll,
        /// so callers can read both results the same way.
        /// </summary>
        GetBaseCustomCompoundTaxesResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomCompoundTaxes, bool>> expression);
        DeleteBaseCustomCompoundTaxesResult Delete(List<Guid> toDelete, Guid identityWorkID);
        GetBaseCustomCompoundTaxesResult GetAll(Guid instanceID, Guid userID, Guid identityWorkID);
    }
}
