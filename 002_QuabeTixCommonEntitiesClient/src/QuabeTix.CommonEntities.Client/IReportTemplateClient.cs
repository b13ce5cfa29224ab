/*
 * Declares ReportTemplate queries by expression, by a Guid list, by a name list or paged; the last
 * three also take an application ID and an includeFile flag.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IReportTemplateClient
    {
        GetReportTemplateResult Get(Expression<Func<ReportTemplate, bool>> expression);
        /// <summary>
        /// GetByds is the spelling callers must use for the lookup by ID list.
        /// </summary>
        GetByIDsReportTemplateResult GetByds(List<Guid> ids, Guid applicationID, bool includeFile);
        GetByNamesReportTemplateResult GetByNames(List<string> names, Guid applicationID, bool includeFile);
        GetAllReportTemplateResult GetAll(PagingParams paging, Guid applicationID, bool includeFile);
    }
}
