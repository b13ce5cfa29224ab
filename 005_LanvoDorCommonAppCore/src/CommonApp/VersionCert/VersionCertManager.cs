/*
 * Stores certificate version records and refuses to create one that clashes with an active stored
 * record. One manager is built lazily behind the VersionCert property with double-checked locking
 * and owns the BritevexContext made in its constructor. CreateVersionCert runs the duplicate check
 * over the whole list before calling the base Create, so one clash throws and stops the batch
 * before Create is reached.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LanvoDor.CommonApp.Core
{
    public class VersionCertManager : RecordBase2<VersionCert>
    {
        #region singleton 
        private static volatile VersionCertManager versionCert;
        private static object syncRoot = new Object();
        private static Guid identityWorkID = Guid.Parse("07D0554C-9889-441F-9F5D-F11DF8E0CFF5");

        public static VersionCertManager VersionCert
        {
            get
            {
                // The outer check skips the lock once the manager exists; the inner check stops
                // two threads that both saw null from each building one; volatile makes the
                // finished instance visible to other threads.
                if (versionCert == null)
                {
                    lock (syncRoot)
                    {
                        if (versionCert == null)
                            versionCert = new VersionCertManager();
                    }
                } 

                return versionCert;
            }
        }

        private VersionCertManager()
        {
            BritevexContext britevexContext = new BritevexContext();
            InitializeContext<BritevexContext>(britevexContext);
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// For each item, searches active records with the same Name, ServiceId and company and
        /// throws on the first match, naming that item's ID. A null list is skipped. Items are
        /// checked against stored rows only, not against one another.
        /// </summary>
        private void validateDuplicates(List<VersionCert> parameters)
        {
            if (parameters != null)
            {
                parameters.ForEach(item =>
                {
                    // The first item's company is passed as the last argument for every lookup,
                    // whichever item is being checked.
                    List<VersionCert> duplicates = Find(e => e.Name == item.Name && e.ServiceId == item.ServiceId && e.company == item.company && e.Active == true, null, null, null, parameters.FirstOrDefault().company);
                    if (duplicates.Count() > 0)
                    {
                        ManagerException.Throw<VersionCertException>(MethodBase.GetCurrentMethod(), string.Format(ExceptionsConstants.MESSAGE_DUPLICATE_VERSIONCERT, item.ID), ExceptionsConstants.CODE_DUPLICATE_VERSIONCERT);
                    }
                });

            }
        }
        #endregion

        #region PublicMethods

        public CreateVersionCertResult CreateVersionCert(List<VersionCert> toCreate, Guid identityWorkID)
        {
            validateDuplicates(toCreate);
            Create(toCreate, identityWorkID);
            return new CreateVersionCertResult();
        }

        public override VersionCert GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<VersionCert> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "VersionCertRepository";
        }
        #endregion
    }
}
