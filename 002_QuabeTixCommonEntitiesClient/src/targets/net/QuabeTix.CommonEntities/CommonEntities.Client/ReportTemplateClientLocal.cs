/*
 * Serves report-template queries in process by creating a ReportTemplateManager for each call,
 * filling the matching parameters object and returning what the manager gives back. Each manager
 * lives only inside its using block, so nothing is shared between calls. Disposal happens after
 * the result is produced, even when the manager throws. The application ID and includeFile flag
 * are copied onto the parameters for every list-style lookup, so the manager receives the same
 * scoping values whichever lookup is used.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Results.Base;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Transactions;

namespace QuabeTix.CommonEntities.Client
{
    public class ReportTemplateClientLocal : IReportTemplateClient
    {
        private string _authorizationHeader = string.Empty;

        public ReportTemplateClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetReportTemplateResult Get(Expression<Func<ReportTemplate, bool>> expression)
        {
            using (var manager = ReportTemplateManager.CreateInstance)
            {
                var parameters = new GetReportTemplateParams
                {
                    Expression = expression
                };
                return manager.Get(parameters);
            }
        }

        public GetAllReportTemplateResult GetAll(PagingParams paging, Guid applicationID, bool includeFile)
        {
            using (var manager = ReportTemplateManager.CreateInstance)
            {
                var parameters = new GetAllReportTemplateParams
                {
                    Paging = paging,
                    ApplicationID = applicationID,
                    IncludeFile = includeFile
                };
                return manager.GetAll(parameters);
            }
        }

        public GetByIDsReportTemplateResult GetByds(List<Guid> ids, Guid applicationID, bool includeFile)
        {
            using (var manager = ReportTemplateManager.CreateInstance)
            {
                // Ids is assigned the caller's list reference, not a copy, so the manager works on
                // the same list object.
                var parameters = new GetByIDsReportTemplateParams
                {
                    Ids = ids,
                    ApplicationID = applicationID,
                    IncludeFile = includeFile
                };
                // The interface method GetByds is mapped here onto the manager's GetByIds.
                return manager.GetByIds(parameters);
            }
        }

        public GetByNamesReportTemplateResult GetByNames(List<string> names, Guid applicationID, bool includeFile)
        {
            using (var manager = ReportTemplateManager.CreateInstance)
            {
                // Same pattern for names: the list reference is passed as it is, together with the
                // application ID and flag.
                var parameters = new GetByNamesReportTemplateParams
                {
                    Names = names,
                    ApplicationID = applicationID,
                    IncludeFile = includeFile
                };
                return manager.GetByNames(parameters);
            }
        }
    }
}
