/*
 * Runs snapshot-subscription operations in process. Each supported method creates a
 * SnapshotSuscriptionManager with CreateInstance inside a using block, fills the matching
 * parameters object and returns the manager's result. Get by expression and GetByType throw
 * NotSupportedException here, so a caller holding this class can use GetAll, GetById, Create,
 * Delete and Update. Update is the only method that opens an explicit TransactionScope around the
 * manager call.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Transactions;

namespace QuabeTix.CommonEntities.Client
{
    public class SnapshotSuscriptionClientLocal : ISnapshotSuscriptionClient
    {
        private string _authorizationHeader = string.Empty;

        public SnapshotSuscriptionClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public CreateSnapshotSuscriptionResult Create(List<SnapshotSuscription> entityToCreate)
        {
            using (var manager = SnapshotSuscriptionManager.CreateInstance)
            {
                var parameters = new CreateSnapshotSuscriptionParams();
                // The caller's list is handed over by reference; an empty or null list reaches the
                // manager unchanged.
                parameters.SnapshotSuscription = entityToCreate;
                return manager.Create(parameters);
            }
        }

        public DeleteSnapshotSuscriptionResult Delete(List<Guid> idsToDelete)
        {
            using (var manager = SnapshotSuscriptionManager.CreateInstance)
            {
                var parameters = new DeleteSnapshotSuscriptionParams();
                parameters.SnapshotSuscriptionIds = idsToDelete;
                return manager.Delete(parameters);
            }
        }

        public GetSnapshotSuscriptionResult Get(Expression<Func<SnapshotSuscription, bool>> query)
        {
            // Throws for every query, so filtering by expression needs the Proxy class, whose Get
            // serializes the expression for the remote service.
            throw new NotSupportedException();
        }

        public GetAllSnapshotSuscriptionResult GetAll(PagingParams paging, bool includeDetail)
        {
            using (var manager = SnapshotSuscriptionManager.CreateInstance)
            {
                var parameters = new GetAllSnapshotSuscriptionParams();
                parameters.paging = paging;
                parameters.IncludeDetail = includeDetail;
                return manager.GetAll(parameters);
            }
        }

        public GetSnapshotSuscriptionByIdResult GetById(Guid IdEntity, bool includeDetail)
        {
            using (var manager = SnapshotSuscriptionManager.CreateInstance)
            {
                var parameters = new GetSnapshotSuscriptionByIdParams();
                parameters.IdEntity = IdEntity;
                parameters.IncludeDetail = includeDetail;
                return manager.GetById(parameters);
            }
        }

        public GetSnapshotSuscriptionByTypeResult GetByType(string type)
        {
            throw new NotSupportedException();
        }

        public UpdateSnapshotSuscriptionResult Update(List<SnapshotSuscription> entityToUpdate)
        {
            using (var manager = SnapshotSuscriptionManager.CreateInstance)
            {
                // The scope is opened inside the manager's using, so it ends before the manager is
                // disposed; its options come from TransactionHelper.TransactionOptions.
                using (TransactionScope ts = new TransactionScope(TransactionHelper.TransactionOptions))
                {
                    var parameters = new UpdateSnapshotSuscriptionParams();
                    parameters.SnapshotSuscription = entityToUpdate;
                    var result = manager.Update(parameters);
                    // Complete is reached only if manager.Update returns. If Update throws, the
                    // scope is disposed without being completed and the transaction rolls back.
                    // The return after Complete still runs the scope's Dispose, which is where a
                    // completed scope commits.
                    ts.Complete();
                    return result;
                }
            }
        }
    }
}
