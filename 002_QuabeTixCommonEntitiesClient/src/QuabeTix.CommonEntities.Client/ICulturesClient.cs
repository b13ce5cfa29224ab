/*
 * Declares Culture lookups by LINQ expression, by Guid identifier or by name, and a paged listing
 * driven by PagingParams, each returning its own result type.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ICultureClient
    {
        GetCultureResult Get(Expression<Func<Culture, bool>> expression);
        GetAllCultureResult GetAll(PagingParams paging);
        GetByIDCultureResult GetByID(Guid IDEntity);
        GetByNameCultureResult GetByName(string name);
    }
}
