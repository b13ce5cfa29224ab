/*
 * Declares synchronous create, update, expression-based get and delete of CultureFieldRelationship
 * records. Every call takes identityWorkID and none takes an instanceID.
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
    public interface ICultureFieldRelationshipClient
    {
        CreateCultureFieldRelationshipResult Create(List<CultureFieldRelationship> toCreate, Guid identityWorkID);

        UpdateCultureFieldRelationshipResult Update(List<CultureFieldRelationship> toUpdate, Guid identityWorkID);

        /// <summary>
        /// The filter is an expression tree over CultureFieldRelationship, placed before
        /// identityWorkID.
        /// </summary>
        GetCultureFieldRelationshipResult Get(Expression<Func<CultureFieldRelationship, bool>> expression, Guid identityWorkID);

        DeleteCultureFieldRelationshipResult Delete(List<Guid> toDelete, Guid identityWorkID);
    }
}
