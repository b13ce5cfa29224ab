/*
 * Declares synchronous create, update, get and delete operations over lists of
 * BaseCustomCompoundTaxesTaxRate. Writes and deletes take only identityWorkID, while reads also
 * need instanceID and userID.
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
    public interface ICustomCompoundTaxesTaxRateClient
    {
        CreateBaseCustomCompoundTaxesTaxRateResult Create(List<BaseCustomCompoundTaxesTaxRate> toCreate, Guid identityWorkID);

        UpdateBaseCustomCompoundTaxesTaxRateResult Update(List<BaseCustomCompoundTaxesTaxRate> toUpdate, Guid identityWorkID);

        /// <summary>
        /// The expression filter comes last here, after the three Guids.
        /// </summary>
        GetBaseCustomCompoundTaxesTaxRateResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BaseCustomCompoundTaxesTaxRate, bool>> expression);

        DeleteBaseCustomCompoundTaxesTaxRateResult Delete(List<Guid> toDelete, Guid identityWorkID);

        /// <summary>
        /// Takes a list of Guids as ids and returns the same result type as Get.
        /// </summary>
        GetBaseCustomCompoundTaxesTaxRateResult GetByCustomCompoundTaxesID(List<Guid> ids, Guid instanceID, Guid userID, Guid identityWorkID);
    }
}
