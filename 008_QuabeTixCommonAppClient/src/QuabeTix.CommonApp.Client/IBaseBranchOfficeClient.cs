/*
 * Branch office contract. Writes take only lists and the identity-work ID, while both reads also
 * need instance and user IDs.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface IBaseBranchOfficeClient
    {
        CreateBaseBranchOfficeResult Create(List<BranchOffice> toCreate, Guid identityWorkID);
        UpdateBaseBranchOfficeResult Update(List<BranchOffice> toUpdate, Guid identityWorkID);
        DeleteBaseBranchOfficeResult Delete(List<Guid> toDelete, Guid identityWorkID);
        /// <summary>
        /// The predicate comes last, after the three IDs; GetAll takes the same IDs without a
        /// filter.
        /// </summary>
        GetBaseBranchOfficeResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BranchOffice, bool>> expression);
        GetBaseBranchOfficeResult GetAll(Guid instanceID, Guid userID, Guid identityWorkID);
    }
}
