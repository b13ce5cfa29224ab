/*
 * Exposes snapshot-subscription reads through an ISnapshotSuscriptionClient chosen by
 * ClientAdapterFactory, Local by default, while its write members throw NotSupportedException.
 * Create, Update and Delete therefore cannot be reached through this wrapper, even though the
 * Local and Proxy classes in this document implement them. Reads are forwarded unchanged and carry
 * the CacheAttribute marker.
 */
using Cache;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class SnapshotSuscriptionClient : ISnapshotSuscriptionClient
    {
        private ISnapshotSuscriptionClient clientAdapter = null;

        public SnapshotSuscriptionClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ISnapshotSuscriptionClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        public CreateSnapshotSuscriptionResult Create(List<SnapshotSuscription> toCreate)
        {
            // Throws before the adapter is touched, whatever list is passed, including null or an
            // empty list.
            throw new NotSupportedException();
        }

        public DeleteSnapshotSuscriptionResult Delete(List<Guid> idsToDelete)
        {
            throw new NotSupportedException();
        }

        [CacheAttribute]
        public GetSnapshotSuscriptionResult Get(Expression<Func<SnapshotSuscription, bool>> query)
        {
            return clientAdapter.Get(query);
        }

        [CacheAttribute]
        public GetAllSnapshotSuscriptionResult GetAll(PagingParams paging, bool includeDetail)
        {
            return clientAdapter.GetAll(paging,includeDetail);
        }

        [CacheAttribute]
        public GetSnapshotSuscriptionByIdResult GetById(Guid IdEntity, bool includeDetail)
        {
            // Both the id and the includeDetail flag go to the adapter; whether Local or Proxy
            // runs depends on the choice made in the constructor.
            return clientAdapter.GetById(IdEntity,includeDetail);
        }

        [CacheAttribute]
        public GetSnapshotSuscriptionByTypeResult GetByType(string type)
        {
            return clientAdapter.GetByType(type);
        }

        public UpdateSnapshotSuscriptionResult Update(List<SnapshotSuscription> entityToUpdate)
        {
            throw new NotSupportedException();
        }
    }
}
