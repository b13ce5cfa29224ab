/*
 * Declares FiscalProductService lookups by expression with a work identity Guid, all records, or
 * one by string code, plus three searches driven by parameter objects.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IFiscalProductServiceClient
    {
        GetFiscalProductServiceResult Get(Expression<Func<FiscalProductService, bool>> predicate, Guid identityWorkID);
        GetFiscalProductServiceResult GetAll();
        FiscalProductService GetByID(string code);
        GetFiscalProductServiceResult GetByParent(GetFiscalProductServiceByParentParams getParams);
        /// <summary>
        /// Searches by description or code and returns a tree-shaped result type instead of the
        /// flat Get result.
        /// </summary>
        GetTreeFiscalProductServiceResult GetByDescriptionOrCode(GetTreeFiscalProductServiceParams getParams);
        /// <summary>
        /// Takes the same parameter type as GetByParent but returns a grouped result type.
        /// </summary>
        GetGroupsFiscalProductServiceResult GetGroups(GetFiscalProductServiceByParentParams getParams);
    }
}
