/*
 * Declares batch create, update and delete of FiscalAcountingAccount records, plus a query that
 * filters them with a LINQ expression predicate.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IFiscalAcountingAccountClient
    {
        CreateFiscalAcountingAccountResult Create(List<FiscalAcountingAccount> toCreate);
        UpdateFiscalAcountingAccountResult Update(List<FiscalAcountingAccount> toUpdate);
        GetFiscalAcountingAccountResult Get(Expression<Func<FiscalAcountingAccount, bool>> expression);
        /// <summary>
        /// Deletion takes Guid identifiers rather than entity objects.
        /// </summary>
        DeleteFiscalAcountingAccountResult Delete(List<Guid> toDelete);
    }
}
