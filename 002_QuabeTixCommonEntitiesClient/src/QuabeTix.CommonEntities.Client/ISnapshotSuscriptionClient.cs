/*
 * Declares create, update, delete and query operations on SnapshotSuscription records: writes take
 * entity lists, deletes take a Guid list, and reads filter by expression, ID, page or type string.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ISnapshotSuscriptionClient
    {
        CreateSnapshotSuscriptionResult Create(List<SnapshotSuscription> SnapshotSuscription);
        DeleteSnapshotSuscriptionResult Delete(List<Guid> SnapshotSuscriptionIds);
        GetSnapshotSuscriptionResult Get(Expression<Func<SnapshotSuscription, bool>> query);
        /// <summary>
        /// The includeDetail flag is also taken by GetAll, so single and paged reads can ask for
        /// the same level of detail.
        /// </summary>
        GetSnapshotSuscriptionByIdResult GetById(Guid IdEntity, bool includeDetail);
        GetAllSnapshotSuscriptionResult GetAll(PagingParams paging, bool includeDetail);
        GetSnapshotSuscriptionByTypeResult GetByType(string type);

        UpdateSnapshotSuscriptionResult Update(List<SnapshotSuscription> SnapshotSuscription);
    }
}
