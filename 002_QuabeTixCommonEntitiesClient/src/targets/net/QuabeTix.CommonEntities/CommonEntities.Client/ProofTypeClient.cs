/*
 * Wraps an IProofTypeClient chosen by ClientAdapterFactory, Local by default, and forwards each
 * lookup to it unchanged, so the adapter alone decides where the data comes from. Reads carry the
 * CacheAttribute marker, and GenerateProofTypeObject is the one member that does not touch the
 * adapter.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Knowledge;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class ProofTypeClient : IProofTypeClient
    {
        private IProofTypeClient clientAdapter = null;

        public ProofTypeClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<IProofTypeClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        public ProofType GenerateProofTypeObject()
        {
            // Returns a default-constructed ProofType with no fields set and makes no call to the
            // adapter, so nothing is looked up or saved.
            var result = new ProofType();
            return result;
        }
        [CacheAttribute]
        public GetProofTypeResult Get(Expression<Func<ProofType, bool>> expression)
        {
            return clientAdapter.Get(expression);
        }
        [CacheAttribute]
        public GetAllProofTypeResult GetAll(PagingParams paging)
        {
            return clientAdapter.GetAll(paging);
        }
        [CacheAttribute]
        public GetByIDProofTypeResult GetByID(Guid ID)
        {
            return clientAdapter.GetByID(ID);
        }
        [CacheAttribute]
        public GetByNameProofTypeResult GetByName(string name)
        {
            return clientAdapter.GetByName(name);
        }
    }
}
