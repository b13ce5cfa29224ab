/*
 * Contract for maintaining the bank records of one identity-work ID. Writes take lists of banks,
 * deletes take IDs, and reads filter either by an expression tree or by paging.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface IBankClient
    {
        CreateBankResult Create(List<QuabeTix.CommonApp.Schema.Bank> toCreate, Guid identityWorkID);
        /// <summary>
        /// Has the same signature and result type as Create, so the choice between single and bulk
        /// creation rests with the caller.
        /// </summary>
        CreateBankResult CreateBulk(List<QuabeTix.CommonApp.Schema.Bank> toCreate, Guid identityWorkID);
        UpdateBankResult Update(List<QuabeTix.CommonApp.Schema.Bank> toUpdate, Guid identityWorkID);
        GetBankResult Get(Expression<Func<QuabeTix.CommonApp.Schema.Bank, bool>> expression, Guid identityWorkID);
        GetBankResult GetAll(PagingParams paging, Guid identityWorkID);
        DeleteBankResult Delete(List<Guid> toDelete, Guid identityWorkID);
        UpdateBankResult UpdateImport(List<QuabeTix.CommonApp.Schema.Bank> toUpdate, Guid identityWorkID);
    }
}
