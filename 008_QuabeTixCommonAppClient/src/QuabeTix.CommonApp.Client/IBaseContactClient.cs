/*
 * Contact contract with list-based create and update, deletion by IDs and predicate queries, each
 * scoped by an identity-work ID.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface IBaseContactClient
    {
        CreateContactResult Create(List<BaseContact> toCreate, Guid identityWorkID);
        UpdateContactResult Update(List<BaseContact> toUpdate, Guid identityWorkID);
        GetContactResult Get(Expression<Func<BaseContact, bool>> expression, Guid identityWorkID);
        DeleteContactResult Delete(List<Guid> toDelete, Guid identityWorkID);
    }
}
