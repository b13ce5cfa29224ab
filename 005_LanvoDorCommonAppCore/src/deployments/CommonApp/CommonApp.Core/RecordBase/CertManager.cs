/*
 * Manages Cert records through the RecordBase2 repository layer, adding a duplicate check before
 * creation. CreateCert asks the repository, once per item, whether an active Cert with the same
 * Name, ServiceId and company already exists. It throws CertException on the first match, and only
 * when every item passes does it hand the list to Create.
 */
using LanvoDor.LocalStorage.Common;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using LanvoDor.Common.Base.Schema;
using System.Linq;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Constants;
using System.Reflection;
using LanvoDor.Storage.CommonApp.Provider;

namespace LanvoDor.CommonApp.Core
{
    public class CertManager : RecordBase2<Cert>
    {
        #region Singleton

        private static volatile CertManager instance;

        /// <summary>
        /// Each access builds a new manager with its own context, so nothing is shared between
        /// callers.
        /// </summary>
        public static CertManager Instance => new CertManager();

        private CertManager()
        {
            // Binds the manager to BritevexContext when it is built, ahead of any repository call.
            InitializeContext<BritevexContext>(null);
        }

        #endregion

        #region Methods

        private void validateDuplicates(List<Cert> parameters, Guid identityWork)
        {
            // A null list is skipped without error, and CreateCert then passes it on to Create as
            // is.
            if (parameters != null)
            {
                parameters.ForEach(item =>
                {
                    System.Linq.Expressions.Expression<Func<Cert, bool>> filterExpression = e => e.Name == item.Name && e.ServiceId == item.ServiceId && e.company == item.company && e.Active == true;
                    // Only stored records are searched, so two equal items within the same
                    // incoming list are not compared with each other.
                    var res = repository.Find(filterExpression, null, 0, 0, null, identityWork);

                    if (res.Count() > 0)
                    {
                        // The message carries the ID of the incoming item, not of the stored
                        // match.
                        ManagerException.Throw<CertException>(MethodBase.GetCurrentMethod(),
                            string.Format(ExceptionsConstants.MESSAGE_DUPLICATE_CERT, item.ID), ExceptionsConstants.CODE_DUPLICATE_CERT);
                    }
                });
            }
        }

        #region Correspondientes a DomainManager

        public CreateCertResult CreateCert(List<Cert> toCreate, Guid identityWorkID)
        {
            validateDuplicates(toCreate, identityWorkID);
            Create(toCreate, identityWorkID);

            return new CreateCertResult();

        }

        public override Cert GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<Cert> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Regresa el nombre del repository de Certificados
        /// </summary>
        protected override string GetRepositoryName()
        {
            return "CertRepository";
        }

        #endregion
        #endregion

        #region Constants

        private static Guid identityWorkID = Guid.Parse("07D0554C-9889-441F-9F5D-F11DF8E0CFF5");

        #endregion
    }
}
