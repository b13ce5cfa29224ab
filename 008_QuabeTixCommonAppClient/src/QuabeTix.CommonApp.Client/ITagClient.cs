/*
 * Declares synchronous Tag operations, each taking identityWorkID followed by instanceID. Lookups
 * accept lists of Guid ids or string names.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface ITagClient
    {
        CreateTagResult Create(List<Tag> toCreate, Guid identityWorkID, Guid instanceID);
        UpdateTagResult Update(List<Tag> toUpdate, Guid identityWorkID, Guid instanceID);
        /// <summary>
        /// Get and GetAll both take PagingParams. Get places it last after the two Guids, while
        /// GetAll places it first.
        /// </summary>
        GetTagResult Get(Expression<Func<Tag, bool>> expression, Guid identityWorkID, Guid instanceID, PagingParams paging);
        GetTagByIdResult GetById(List<Guid> Ids, Guid identityWorkID, Guid instanceID);
        GetTagByNameResult GetByName(List<String> names, Guid identityWorkID, Guid instanceID);
        DeleteTagResult Delete(List<Guid> toDelete, Guid identityWorkID, Guid instanceID);
        GetAllTagResult GetAll(PagingParams paging, Guid identityWorkID, Guid instanceID);
    }
}
