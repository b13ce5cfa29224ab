/*
 * Certificate contract with list-based create and update, deletion by IDs and predicate queries,
 * each scoped by an identity-work ID.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface ICertClient
    {
        CreateCertResult Create(List<Cert> toCreate, Guid identityWorkID);
        UpdateCertResult Update(List<Cert> toUpdate, Guid identityWorkID);
        GetCertResult Get(Expression<Func<Cert, bool>> expression, Guid identityWorkID);
        DeleteCertResult Delete(List<Guid> toDelete, Guid identityWorkID);
    }
}
