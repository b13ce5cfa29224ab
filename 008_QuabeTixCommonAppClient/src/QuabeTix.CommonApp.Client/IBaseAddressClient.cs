/*
 * Address contract where create and update take a single parameter object, while reads and deletes
 * pass the identity-work ID separately.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface IBaseAddressClient
    {
        CreateAddressResult Create(CreateAddressParams toCreate);
        UpdateAddressResult Update(UpdateAddressParams toUpdate);
        GetAddressResult Get(Expression<Func<BaseAddress, bool>> expression, Guid identityWorkID);
        DeleteAddressResult Delete(List<Guid> toDelete, Guid identityWorkID);
    }
}
