/*
 * Declares the contract a bank manager offers: single and bulk creation, update and delete through
 * parameter and result objects, and reads by ID, by a list of IDs, by a LINQ expression or as a
 * page. GetAll has two overloads, one taking a parameter object and one taking paging.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace LanvoDor.CommonApp.Core
{
    public interface IBankManager
    {
        CreateBankResult Create(CreateBankParams param);
        
        CreateBankResult CreateBulk(CreateBankParams param);

        DeleteBankResult Delete(DeleteBankParams param);

        List<Bank> FindByExpression(System.Linq.Expressions.Expression<Func<Bank, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid());

        GetBankResult Get(GetBankParams param);

        GetBankResult GetAll(GetAllBankParams param);

        List<Bank> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default);

        Bank GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid());

        List<Bank> GetByIds(List<Guid> IdEntitys, string[] objectsToInclude = null, Guid identityWorkID = new Guid());

        UpdateBankResult Update(UpdateBankParams param);
    }
}
