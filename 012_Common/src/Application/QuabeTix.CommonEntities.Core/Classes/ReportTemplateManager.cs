/*
 * Stores and looks up report template records, and can attach each template's stored file to the
 * records it returns. The constructor sets up the database context and a file storage backend
 * chosen from configuration. The ID, name and paged lookups query the repository first, then, when
 * the caller sets IncludeFile, download one file per returned record into FileContent. Create,
 * Update and Delete pass straight to the base class and never touch stored files.
 */
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Core;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using LanvoDor.Common.Library.Public;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanvoDor.CommonEntities.Core
{
    public class ReportTemplateManager : RecordBase2<ReportTemplate>
    {
        /// <summary>
        /// Set once in the constructor; the three lookups that can load files share it.
        /// </summary>
        private IStorageRepository fileRepository;

        static public ReportTemplateManager CreateInstance
        {
            get { return new ReportTemplateManager(); }
        }

        /// <summary>
        /// Stored file names are the record's ID string followed by this extension, so renaming a
        /// template does not change which file is loaded.
        /// </summary>
        private string REPORT_EXTENSION = ".mrt";

        private ReportTemplateManager()
        {
            InitializeContext<BritevexContext>();

            // The storage type comes from configuration, so the same manager may read files from
            // different backends depending on the deployment.
            StorageRepositoryType type = RepositoryUtils.GetRepositoryTypeFromConfig();
            fileRepository = RepositoryFactory.GetInstance<IStorageRepository>(type);
        }

        public void Create(List<ReportTemplate> objectsToCreate)
        {
            base.Create(objectsToCreate);
        }

        public void Update(List<ReportTemplate> objectsToUpdate)
        {
            base.Update(objectsToUpdate);
        }
        public GetReportTemplateResult Get(GetReportTemplateParams searchParams)
        {
            // The caller's expression is used as given, with no related objects included and no
            // file content loaded.
            Expression<Func<ReportTemplate, bool>> expression = searchParams.Expression;

            List<ReportTemplate> records = repository.Find(expression);

            return new GetReportTemplateResult
            {
                ReportTemplates = records
            };
        }

        public GetByIDsReportTemplateResult GetByIds(GetByIDsReportTemplateParams parameters)
        {
            // An empty Ids list matches nothing, so the result is empty and no download is made.
            Expression<Func<ReportTemplate, bool>> expression = (e => parameters.Ids.Contains(e.ID));
            List<ReportTemplate> records = repository.Find(expression);

            if (parameters.IncludeFile)
            {
                records.ForEach(report =>
                {
                    // Each download is waited on through Result, one record after another, before
                    // the response is built.
                    report.FileContent = fileRepository.Download(report.ID.ToString() + REPORT_EXTENSION, parameters.ApplicationID).Result;
                });
            }

            return new GetByIDsReportTemplateResult
            {
                ReportTemplates = records
            };
        }

        public GetByNamesReportTemplateResult GetByNames(GetByNamesReportTemplateParams parameters)
        {
            // Matches names exactly as given; any record whose Name is in the list is returned.
            Expression<Func<ReportTemplate, bool>> expression = (e => parameters.Names.Contains(e.Name));
            List<ReportTemplate> records = repository.Find(expression);

            if (parameters.IncludeFile)
            {
                records.ForEach(report =>
                {
                    report.FileContent = fileRepository.Download(report.ID.ToString() + REPORT_EXTENSION, parameters.ApplicationID).Result;
                });
            }

            return new GetByNamesReportTemplateResult
            {
                ReportTemplates = records
            };
        }

        public GetAllReportTemplateResult GetAll(GetAllReportTemplateParams parameters)
        {

            // Uses the base paged overload, so no related objects are included.
            List<ReportTemplate> records = GetAll(parameters.Paging);

            if (parameters.IncludeFile)
            {
                records.ForEach(report =>
                {
                    report.FileContent = fileRepository.Download(report.ID.ToString() + REPORT_EXTENSION, parameters.ApplicationID).Result;
                });
            }

            return new GetAllReportTemplateResult
            {
                ReportTemplates = records
            };
        }

        public void Delete(List<Guid> IdEntity)
        {
            base.Delete(IdEntity);
        }

        protected override string GetRepositoryName()
        {
            return "ReportTemplateRepository";
        }
    }
}
