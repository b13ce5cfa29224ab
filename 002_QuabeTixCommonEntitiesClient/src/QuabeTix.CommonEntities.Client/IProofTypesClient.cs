/*
 * Declares ProofType lookups by LINQ expression, by Guid ID or by name, and a GetAll paged through
 * PagingParams, each returning its own result type.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IProofTypeClient
    {
        GetProofTypeResult Get(Expression<Func<ProofType, bool>> expression);
        GetByIDProofTypeResult GetByID(Guid ID);
        GetByNameProofTypeResult GetByName(string name);
        GetAllProofTypeResult GetAll(PagingParams paging);
    }
}
