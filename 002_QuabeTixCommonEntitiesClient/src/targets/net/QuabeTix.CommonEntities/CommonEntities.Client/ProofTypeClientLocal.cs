/*
 * Serves proof-type queries in process. Each method creates its own manager through
 * ProofTypeManager.CreateInstance, wraps its argument in the matching parameters object and
 * returns the manager's result. Because every call gets a fresh manager inside a using block, no
 * manager state is shared between calls. Each manager is disposed as soon as its call returns or
 * throws.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Knowledge;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Results.Base;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using System.Transactions;

namespace QuabeTix.CommonEntities.Client
{
    public class ProofTypeClientLocal : IProofTypeClient
    {
        private string _authorizationHeader = string.Empty;

        public ProofTypeClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetProofTypeResult Get(Expression<Func<ProofType, bool>> expression)
        {
            using (var manager = ProofTypeManager.CreateInstance)
            {
                // The return sits inside the using, so the manager's result is produced first and
                // the manager is disposed afterwards, also when an exception propagates.
                return manager.Get(new GetProofTypeParams()
                {
                    Expression = expression
                });
            }
        }

        public GetAllProofTypeResult GetAll(PagingParams paging)
        {
            using (var manager = ProofTypeManager.CreateInstance)
            {
                // PagingParams is passed through as given; a null value reaches the manager
                // unchanged.
                return manager.GetAll(new GetAllProofTypeParams()
                {
                    Paging = paging
                });
            }
        }

        public GetByIDProofTypeResult GetByID(Guid ID)
        {
            using (var manager = ProofTypeManager.CreateInstance)
            {
                return manager.GetByID(new GetByIDProofTypeParams()
                {
                    ID = ID
                });
            }
        }

        public GetByNameProofTypeResult GetByName(string name)
        {
            using (var manager = ProofTypeManager.CreateInstance)
            {
                return manager.GetByName(new GetByNameProofTypeParams()
                {
                    Name = name
                });
            }
        }
    }
}
