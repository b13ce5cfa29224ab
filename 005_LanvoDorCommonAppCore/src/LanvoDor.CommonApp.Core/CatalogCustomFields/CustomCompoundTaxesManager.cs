/*
 * Stores and reads compound-tax records: the public Create, Update, Get, GetAll and Delete methods
 * take parameter objects, check required fields, and then pass lists and an IdentityWorkID to the
 * inherited RecordBase2 operations or straight to its repository. Create and Update check every
 * item field by field before anything is passed on. The BeforeCreateUpdate override adds a second
 * pass through CustomCompoundTaxesValidator when the base class calls it. Reads use either a
 * caller-supplied expression or an instance-scoped one, and only Get loads the SourceTax
 * navigation. Each read of Instance builds a new manager, so each caller that reads it gets its
 * own context from the constructor.
 */
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using QuabeTix.CommonApp.Validator;

namespace LanvoDor.CommonApp.Core
{
    public class CustomCompoundTaxesManager :
        RecordBase2<BaseCustomCompoundTaxes>,
        IBaseCustomCompoundTaxes
    {
        /// <summary>
        /// Expression-bodied, so every access constructs a fresh manager and runs InitializeContext
        /// again; a caller that keeps the returned object reuses one context, while a caller that
        /// reads Instance repeatedly does not.
        /// </summary>
        public static CustomCompoundTaxesManager Instance => new CustomCompoundTaxesManager();

        /// <summary>
        /// Navigation loaded alongside results, passed only by Get; GetAll, FindByExpression and
        /// GetById return records without SourceTax unless the caller names it.
        /// </summary>
        string[] includesGet = new string[] { "SourceTax" };

        private CustomCompoundTaxesManager()
        {
            // Chooses the data context type for the inherited storage operations, once per manager
            // instance.
            InitializeContext<Storage.CommonApp.Provider.BritevexContext>();
        }


        /// <summary>
        /// Every item is checked before the inherited Create is called, so one bad item in a list
        /// of three throws before any of the three are handed on; the returned result carries no
        /// data from the save.
        /// </summary>
        public CreateBaseCustomCompoundTaxesResult Create(CreateBaseCustomCompoundTaxesParams toCreate)
        {
            foreach (var customItem in toCreate.CustomCompoundTaxes)
            {
                ValidateParams(customItem);
            }
            Create(toCreate.CustomCompoundTaxes, toCreate.IdentityWorkID);
            CreateBaseCustomCompoundTaxesResult result = new CreateBaseCustomCompoundTaxesResult();
            return result;
        }

        /// <summary>
        /// Same per-item rules as Create, applied before the list reaches the inherited Update; no
        /// field becomes optional on update.
        /// </summary>
        public UpdateBaseCustomCompoundTaxesResult Update(UpdateBaseCustomCompoundTaxesParams toUpdate)
        {
            //Update se debe de hacer por medio del objeto y no ID
            //Aqui se valida que los campos sean los correctos
            foreach (var customItem in toUpdate.CustomCompoundTaxes)
            {
                ValidateParams(customItem);
            }

            Update(toUpdate.CustomCompoundTaxes, toUpdate.IdentityWorkID);

            return new UpdateBaseCustomCompoundTaxesResult();
        }

        /// <summary>
        /// The filter is entirely the caller's expression; IdentityWorkID and InstanceID are only
        /// checked for being non-empty, and InstanceID is not added to the query here.
        /// </summary>
        public GetBaseCustomCompoundTaxesResult Get(GetBaseCustomCompoundTaxesParams searchParams)
        {

            ValidateParamsGet(searchParams);
            List<BaseCustomCompoundTaxes> listCustomCompoundTaxes = null;

            listCustomCompoundTaxes = repository.Find(searchParams.Expression, includesGet, identityWorkID: searchParams.IdentityWorkID);

            return new GetBaseCustomCompoundTaxesResult()
            {
                CustomCompoundTaxes = listCustomCompoundTaxes
            };
        }

        /// <summary>
        /// Returns every record whose InstanceID matches, with no paging and no SourceTax include;
        /// its checks also require a non-empty UserID, which Get does not.
        /// </summary>
        public GetBaseCustomCompoundTaxesResult GetAll(GetAllBaseCustomCompoundTaxesParams getAllCustomCompoundTaxesParams)
        {
            ValidateParamsGetAll(getAllCustomCompoundTaxesParams);
            // The lambda captures the parameter object, so the InstanceID value is read when the
            // repository evaluates the expression.
            Expression<Func<BaseCustomCompoundTaxes, bool>> expression = e => e.InstanceID == getAllCustomCompoundTaxesParams.InstanceID;
            var ListCustomCompoundTaxess = repository.Find(expression, identityWorkID: getAllCustomCompoundTaxesParams.IdentityWorkID);

            return new GetBaseCustomCompoundTaxesResult()
            {
                CustomCompoundTaxes = ListCustomCompoundTaxess
            };
        }

        /// <summary>
        /// No field checks run here; the ID list and IdentityWorkID go straight to the inherited
        /// Delete.
        /// </summary>
        public DeleteBaseCustomCompoundTaxesResult Delete(DeleteBaseCustomCompoundTaxesParams toDelete)
        {

            Delete(toDelete.CustomCompoundTaxesIds, toDelete.IdentityWorkID);

            DeleteBaseCustomCompoundTaxesResult result = new DeleteBaseCustomCompoundTaxesResult();
            return result;
        }

        #region GenericMethods

        /// <summary>
        /// Runs the validator over the whole list first, so the base hook runs only after the
        /// validator returns.
        /// </summary>
        protected override void BeforeCreateUpdate(List<BaseCustomCompoundTaxes> objectsToCreate)
        {
            ValidateCustomCompoundTaxesParams validate = new ValidateCustomCompoundTaxesParams(objectsToCreate);
            CustomCompoundTaxesValidator validator = new CustomCompoundTaxesValidator();
            validator.ValidateCreationUpdateFields(validate);
            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// These lifecycle overrides and the GetById and GetAll overrides below only forward to the
        /// base implementation with unchanged arguments.
        /// </summary>
        protected override void AfterCreateUpdateRecord(List<BaseCustomCompoundTaxes> objectToCreate)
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

        public override BaseCustomCompoundTaxes GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<BaseCustomCompoundTaxes> GetAll(Common.Base.Schema.Parameters.Base.PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Queries the repository directly with only the includes the caller passes and no local
        /// checks, unlike Get.
        /// </summary>
        public List<BaseCustomCompoundTaxes> FindByExpression(Expression<Func<BaseCustomCompoundTaxes, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Repository name reported to the base class through this override.
        /// </summary>
        protected override string GetRepositoryName()
        {
            return "CustomCompoundTaxesRepository";
        }

        #endregion

        #region Genericos

        /// <summary>
        /// Checks required fields in a fixed order and throws on the first failure, so an item with
        /// both an empty company and a null Name reports only CompanyID. Name and Description fail
        /// on null or the empty string, but a whitespace-only value passes.
        /// </summary>
        private void ValidateParams(BaseCustomCompoundTaxes companyExtraFieldParams)
        {
            if (companyExtraFieldParams.company == Guid.Empty)
            {
                // validar el id de la compañia
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));// lanzamos la exception
            }
            if (companyExtraFieldParams.InstanceID == Guid.Empty)
            {
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));// lanzamos la exception
            }
            if (companyExtraFieldParams.user == Guid.Empty)
            {
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "UserID"));// lanzamos la exception
            }

            // CompoundTaxBaseID is reported under the label CompoundTaxesID.
            if (companyExtraFieldParams.CompoundTaxBaseID == Guid.Empty)
            {
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompoundTaxesID"));// lanzamos la exception
            }
            if (string.IsNullOrEmpty(companyExtraFieldParams.Name))
            {
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "Name"));// lanzamos la exception
            }
            if (string.IsNullOrEmpty(companyExtraFieldParams.Description))
            {
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "Description"));// lanzamos la exception
            }

        }

        /// <summary>
        /// Both checks use ERROR_CODE_NULL_EMPTY, and an empty IdentityWorkID is reported with the
        /// CompanyID label.
        /// </summary>
        private void ValidateParamsGet(GetBaseCustomCompoundTaxesParams searchParams)
        {
            if (searchParams.IdentityWorkID == Guid.Empty)
            {
                // validar el id de la compañia
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));// lanzamos la exception
            }
            if (searchParams.InstanceID == Guid.Empty)
            {
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));// lanzamos la exception
            }
        }

        /// <summary>
        /// Unlike the Get checks, each field here has its own error code, and the UserID case
        /// passes the literal "UserID" as the code instead of a constant.
        /// </summary>
        private void ValidateParamsGetAll(GetAllBaseCustomCompoundTaxesParams searchParams)
        {
            if (searchParams.IdentityWorkID == Guid.Empty)
            {
                // validar el id de la compañia
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_COMPANYID.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));// lanzamos la exception
            }
            if (searchParams.InstanceID == Guid.Empty)
            {
                throw new CustomCompoundTaxesException(ExceptionsConstants.ERROR_CODE_INSTANCEID.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));// lanzamos la exception
            }
            if (searchParams.UserID == Guid.Empty)
            {
                throw new CustomCompoundTaxesException("UserID",
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "UserID"));// lanzamos la exception
            }
        }

        #endregion

    }

}
