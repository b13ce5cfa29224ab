/*
 * Manages culture-field relationship records on the RecordBase2 storage base, bound to
 * BritevexContext when constructed. Create and Update validate the request through a create- or
 * update-specific validator, then write through the base class and translate storage failures. A
 * LocalStorageException whose inner message names the primary key or the
 * CultureFieldRelationship_IX_CultureExtField index is handed to BuildException along with the
 * input list, and any other failure is rethrown. Get asks for every match in one oversized page,
 * and the remaining members pass their arguments straight to the base class or repository.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanvoDor.CommonApp.Core
{
    public class CultureFieldRelationshipManager : RecordBase2<CultureFieldRelationship>
    {
        /// <summary>
        /// Each read returns a fresh manager, so callers share no instance state.
        /// </summary>
        public static CultureFieldRelationshipManager Instance
        {
            get
            {
                return new CultureFieldRelationshipManager();
            }
        }

        private CultureFieldRelationshipManager()
        {
            InitializeContext<BritevexContext>();
        }

        public CreateCultureFieldRelationshipResult Create(CreateCultureFieldRelationshipParams parameters)
        {
            // Called outside the try, so whatever the validator throws bypasses the storage-error
            // mapping below.
            BeforeCreate(parameters);


            try
            {
                base.Create(parameters.CultureFieldRelationship, parameters.IdentityWorkID);
            }
            catch (LocalStorageException exception)
            {
                // The mapping relies on the inner exception's message text: "PRIMARY" is tested
                // first, so a message that also names the unique index is reported as a duplicated
                // ID; a LocalStorageException with no inner exception is rethrown unchanged.
                if (exception.InnerException != null)
                {
                    if (exception.InnerException.Message.Contains("PRIMARY"))
                    {
                        this.BuildException<CultureFieldRelationshipException, List<CultureFieldRelationship>>(
                            CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_ID_DUPLICATED,
                            CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_ID_DUPLICATED, parameters.CultureFieldRelationship);
                    }
                    else if (exception.InnerException.Message.Contains("CultureFieldRelationship_IX_CultureExtField"))
                    {
                        this.BuildException<CultureFieldRelationshipException, List<CultureFieldRelationship>>(
                            CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_UNIQUE_INDEX_DUPLICATED,
                            CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_UNIQUE_INDEX_DUPLICATED, parameters.CultureFieldRelationship);
                    }
                    else throw exception;
                }
                else throw;
            }

            return new CreateCultureFieldRelationshipResult();
        }

        public UpdateCultureFieldRelationshipResult Update(UpdateCultureFieldRelationshipParams parameters)
        {
            // Same flow as Create, but validated with the update validator and written through
            // base.Update; the duplicate-key mapping below is identical.
            BeforeUpdate(parameters);
            try
            {
                base.Update(parameters.CultureFieldRelationship, parameters.IdentityWorkID);
            }
            catch (LocalStorageException exception)
            {
                if (exception.InnerException != null)
                {
                    if (exception.InnerException.Message.Contains("PRIMARY"))
                    {
                        this.BuildException<CultureFieldRelationshipException, List<CultureFieldRelationship>>(
                            CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_ID_DUPLICATED,
                            CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_ID_DUPLICATED, parameters.CultureFieldRelationship);
                    }
                    else if (exception.InnerException.Message.Contains("CultureFieldRelationship_IX_CultureExtField"))
                    {
                        this.BuildException<CultureFieldRelationshipException, List<CultureFieldRelationship>>(
                            CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_UNIQUE_INDEX_DUPLICATED,
                            CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_UNIQUE_INDEX_DUPLICATED, parameters.CultureFieldRelationship);
                    }
                    else throw exception;
                }
                else throw;
            }

            return new UpdateCultureFieldRelationshipResult();
        }

        public GetCultureFieldRelationshipResult Get(GetCultureFieldRelationshipParams searchParams)
        {
            // Page 1 with int.MaxValue as page size asks for every match in a single page.
            int all = int.MaxValue;

            List<CultureFieldRelationship> searchResult = base.Find(searchParams.Expression, new PagingParams() {PageNumber = 1, PageSize = all},null,null, searchParams.IdentityWorkID);

            var get = new GetCultureFieldRelationshipResult()
            {
                CultureFieldRelationship = searchResult
            };

            return get;
        }

        public DeleteCultureFieldRelationshipResult Delete(DeleteCultureFieldRelationshipParams toDelete)
        {

            // IDs go straight to the base delete with no validation here.
            base.Delete(toDelete.CultureFieldRelationshipIds,
                toDelete.IdentityWorkID);

            return new DeleteCultureFieldRelationshipResult();
        }

        /// <summary>
        /// Left empty and without a base call, so this hook contributes no checks; validation for
        /// this entity runs in BeforeCreate and BeforeUpdate, which Create and Update call
        /// explicitly.
        /// </summary>
        protected override void BeforeCreateUpdate(List<CultureFieldRelationship> objectsToCreate)
        {
        }

        protected void BeforeUpdate(UpdateCultureFieldRelationshipParams objectsToCreate)
        {
            ValidateCultureFieldRelationshipParams params1 = new ValidateCultureFieldRelationshipParams(objectsToCreate.CultureFieldRelationship);
            // Held as the shared CultureFieldRelationshipValidator type; only the concrete
            // subclass differs from BeforeCreate, selecting the update rules.
            CultureFieldRelationshipValidator validator1 = new CultureFieldRelationshipUpdateValidator();

            validator1.Validate(params1);
        }

        protected void BeforeCreate(CreateCultureFieldRelationshipParams objectsToCreate)
        {
            ValidateCultureFieldRelationshipParams params1 = new ValidateCultureFieldRelationshipParams(objectsToCreate.CultureFieldRelationship);
            // Create-specific subclass; otherwise identical to BeforeUpdate.
            CultureFieldRelationshipValidator validator1 = new CultureFieldRelationshipCreateValidator();

            validator1.Validate(params1);
        }

        /// <summary>
        /// This and the delete hooks below only call the base implementation and add nothing of
        /// their own.
        /// </summary>
        protected override void AfterCreateUpdateRecord(List<CultureFieldRelationship> objectToCreate)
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

        public override CultureFieldRelationship GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<CultureFieldRelationship> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Queries the repository directly, bypassing base.Find and its paging argument;
        /// identityWorkID is passed by name.
        /// </summary>
        public List<CultureFieldRelationship> FindByExpression(Expression<Func<CultureFieldRelationship, bool>> expression, String[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Always constructs a CultureFieldRelationshipException from the code, an empty second
        /// argument and the message, whatever TException is. It then hands it, cast with as, to
        /// ManagerException.Throw&lt;TException&gt; together with the data serialized to JSON
        /// through JsonSerializer.SerializeObject&lt;T&gt;.
        /// </summary>
        private void BuildException<TException, T>(int errorCode, String message, T data)
            where TException : BaseException, IBaseException, new()
        {
            BaseException borderValidationInformationErrorException = new CultureFieldRelationshipException(errorCode, "", message);
            ManagerException.Throw<TException>(borderValidationInformationErrorException as CultureFieldRelationshipException, JsonSerializer.SerializeObject<T>(data));
        }

        protected override string GetRepositoryName()
        {
            return "CultureFieldRelationshipRepository";
        }
    }
}
