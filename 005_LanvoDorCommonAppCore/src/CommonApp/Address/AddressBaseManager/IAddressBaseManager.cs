/*
 * Declares the contract an address manager offers: create, update and delete through parameter
 * objects that return result objects, plus lookups by ID, by a LINQ expression and by paged
 * listing, each returning BaseAddress records. The optional identityWorkID on the lookups defaults
 * to an empty Guid when callers omit it.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema.Validator;
using System;
using System.Collections.Generic;

namespace LanvoDor.CommonApp.Core
{
    public interface IAddressBaseManager
    {
        CreateAddressResult Create(CreateAddressParams toCreate);

        DeleteAddressResult Delete(DeleteAddressParams toDelete);

        List<BaseAddress> FindByExpression(System.Linq.Expressions.Expression<Func<BaseAddress, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid());

        GetAddressResult Get(GetAddressParams searchParams);
       
        List<BaseAddress> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default);

        BaseAddress GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid());
       
        UpdateAddressResult Update(UpdateAddressParams toUpdate);
    }
}
