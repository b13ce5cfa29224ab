/*
 * Declares synchronous create, update, get and delete operations over BaseCustomTaxRate records.
 * Writes and deletes take lists plus identityWorkID, and Get also needs instanceID and userID.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface ICustomTaxRateClient
    {
        CreateBaseCustomTaxRateResult Create(List<BaseCustomTaxRate> toCreate, Guid identityWorkID);

        UpdateBaseCustomTaxRateResult Update(List<BaseCustomTaxRate> toUpdate, Guid identityWorkID);

        /// <summary>
        /// The filter is an expression tree and is the last argument, after instanceID, userID and
        /// identityWorkID.
        /// </summary>
        GetBaseCustomTaxRateResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomTaxRate, bool>> expression);

        DeleteBaseCustomTaxRateResult Delete(List<Guid> toDelete, Guid identityWorkID);
    }
}
