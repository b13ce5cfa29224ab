/*
 * Shared base for managers of BaseCertificate-derived records, mapping request and result objects
 * onto RecordBase2's list operations. Create first checks that each certificate has a number, a
 * URL and both dates, then calls the base Create. It wraps any failure in one CertificateException
 * carrying the creation error code, with the original as inner exception. Update, Get and Delete
 * forward their parameters to the base or repository without wrapping, so their exceptions reach
 * the caller unchanged. BeforeCreateUpdate runs CertificateValidator's field checks ahead of the
 * base hook.
 */
using LanvoDor.LocalStorage.Common;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Validator;

namespace LanvoDor.CommonApp.Core
{
    public abstract class CertificateBaseManager<T> : RecordBase2<T> where T : BaseCertificate
    {
        public CreateCertificateResult<T> Create(CreateCertificateParams<T> createCertificateParams)
        {
            try
            {                
                // Validation covers the whole list before anything is stored, so one invalid
                // certificate stops the batch.
                foreach (var certificate in createCertificateParams.Certificate)
                {
                    var certificateT = (BaseCertificate)certificate;
                    ValidateParams(certificateT);
                }

                // Calls the two-argument base Create for the list; the result object returned
                // carries no data.
                Create(createCertificateParams.Certificate, createCertificateParams.IdentityWorkID);
                return new CreateCertificateResult<T>();
            }
            catch (Exception ex)
            {
                // Validation errors from ValidateParams are caught here too, so callers see this
                // code rather than ERROR_CODE_NULL_EMPTY; the specific error is only in the inner
                // exception.
                throw new CertificateException(ExceptionsConstants.ERROR_CODE_CREATE_CERTIFICATE_INSTANCE.ToString()
                    , ExceptionsConstants.MSG_ERROR_CREATE_CERTIFICATE_INSTANCE, ex);
            }
        }

        public UpdateCertificateResult<T> Update(UpdateCertificateParams<T> toUpdate)
        {
            Update(toUpdate.Certificate, toUpdate.IdentityWorkID);
            return new UpdateCertificateResult<T>();
        }

        public GetCertificateResult<T> Get(GetCertificateParams<T> searchParams)
        {
            // Filters with the caller's expression under the given identity work ID and returns
            // the matching list inside the result.
            var results = repository.Find(searchParams.Expression, identityWorkID: searchParams.IdentityWorkID);
            return new GetCertificateResult<T>() { Certificate = results };
        }

        public DeleteCertificateResult<T> Delete(DeleteCertificateParams toDelete)
        {
            Delete(toDelete.CertificateIds, toDelete.IdentityWorkID);
            return new DeleteCertificateResult<T>();
        }


        #region Protected

        protected override void BeforeCreateUpdate(List<T> objectsToCreate)
        {
            ValidateCertificateParams<T> validatorParameters = new ValidateCertificateParams<T>(objectsToCreate);
            // The validator runs first; if it throws, the base hook is never reached.
            CertificateValidator<T>.ValidateCreationUpdateFields(validatorParameters);
            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// This and the following overrides only delegate to the base, leaving its behavior
        /// unchanged.
        /// </summary>
        protected override void AfterCreateUpdateRecord(List<T> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            base.BeforeDelete(IdEntity);
        }

        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        public override T GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<T> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }


        /// <summary>
        /// Busca Certificados por medio de una expresión lambda
        /// </summary>
        /// <param name="expression">Expresión lambda per se</param>
        /// <param name="identityWorkID">Identificador de la entidad</param>
        /// <returns>Listado de certificados que cumplan la condición</returns>
        public List<T> FindByExpression(System.Linq.Expressions.Expression<Func<T, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "CertificateRepository";
        }
        #endregion

        #region Methods

        /// <summary>
        /// Checks fields in a fixed order and throws on the first empty one, so a certificate
        /// missing both CertificateNumber and Url reports only CertificateNumber. Dates count as
        /// missing when equal to default(DateTime).
        /// </summary>
        private void ValidateParams(BaseCertificate createCertificateParams)
        {
            if (String.IsNullOrEmpty(createCertificateParams.CertificateNumber))
            {
                throw new CertificateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CertificateNumber"));
            }
            else if (String.IsNullOrEmpty(createCertificateParams.Url))
            {
                throw new CertificateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "Url"));
            }
            else if (createCertificateParams.InitialDate == default(DateTime))
            {
                throw new CertificateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InitialDate"));
            }
            else if (createCertificateParams.FinalDate == default(DateTime))
            {
                throw new CertificateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "FinalDate"));
            }
         
        }
        #endregion
    }
}
