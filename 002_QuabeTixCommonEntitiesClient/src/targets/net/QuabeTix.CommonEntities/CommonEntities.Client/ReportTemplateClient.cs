/*
 * Forwards report-template queries to an IReportTemplateClient built by ClientAdapterFactory,
 * Local unless the caller says otherwise. Each method carries CacheAttribute and passes its
 * arguments through untouched, so applicationID and includeFile reach the adapter exactly as
 * given.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class ReportTemplateClient : IReportTemplateClient
    {
        private IReportTemplateClient clientAdapter = null;

        public ReportTemplateClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<IReportTemplateClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        [CacheAttribute]
        public GetReportTemplateResult Get(Expression<Func<ReportTemplate, bool>> expression)
        {
            return clientAdapter.Get(expression);
        }

        [CacheAttribute]
        public GetAllReportTemplateResult GetAll(PagingParams paging, Guid applicationID, bool includeFile)
        {
            // The three arguments go to the adapter in the same order; this wrapper reads none of
            // them.
            return clientAdapter.GetAll(paging, applicationID, includeFile);
        }

        [CacheAttribute]
        public GetByIDsReportTemplateResult GetByds(List<Guid> ids, Guid applicationID, bool includeFile)
        {
            return clientAdapter.GetByds(ids, applicationID, includeFile);
        }

        [CacheAttribute]
        public GetByNamesReportTemplateResult GetByNames(List<string> names, Guid applicationID, bool includeFile)
        {
            return clientAdapter.GetByNames(names, applicationID, includeFile);
        }
    }
}
