/*
 * Stores and reads records that pair a compound tax with a tax rate and a formula, in the same
 * shape as the compound-tax manager: public operations check each item, then pass lists and an
 * IdentityWorkID to inherited RecordBase2 operations. Create and Update apply identical
 * required-field rules. BeforeCreateUpdate adds CustomCompoundTaxesTaxRateValidator as a second
 * pass when the base calls it. Reads go through the inherited Find with CustomCompoundTaxes and
 * CustomTaxRate loaded, filtered either by a caller expression or by an instance plus a list of
 * compound-tax IDs.
 */
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using QuabeTix.CommonApp.Validator;

namespace LanvoDor.CommonApp.Core
{
    public class CustomCompoundTaxesTaxRateManager :
        RecordBase2<BaseCustomCompoundTaxesTaxRate>,
        IBaseCustomCompoundTaxesTaxRate
    {
        /// <summary>
        /// Builds a new manager on every access, and because the constructor reads
        /// CustomCompoundTaxesManager.Instance, each access also builds a compound-tax manager with
        /// its own context.
        /// </summary>
        public static CustomCompoundTaxesTaxRateManager Instance => new CustomCompoundTaxesTaxRateManager();

        CustomCompoundTaxesManager customCompoundTaxesManager;

        /// <summary>
        /// Both navigations are loaded by Get and GetByCustomCompoundTaxesID; FindByExpression,
        /// GetById and GetAll load them only when the caller passes their names.
        /// </summary>
        string[] includesGet = new string[] { "CustomCompoundTaxes", "CustomTaxRate"};

        private CustomCompoundTaxesTaxRateManager()
        {
            // The context is set first; the compound-tax manager then sets up its own context in
            // its own constructor.
            InitializeContext<Storage.CommonApp.Provider.BritevexContext>();
            customCompoundTaxesManager = CustomCompoundTaxesManager.Instance;
        }


        /// <summary>
        /// The whole list is checked before the inherited Create is called, so one failing item
        /// stops every item in the request from being handed on.
        /// </summary>
        public CreateBaseCustomCompoundTaxesTaxRateResult Create(CreateBaseCustomCompoundTaxesTaxRateParams toCreate)
        {
            foreach (var customItem in toCreate.CustomCompoundTaxesTaxRate)
            {
                ValidateParams(customItem);
            }
            Create(toCreate.CustomCompoundTaxesTaxRate, toCreate.IdentityWorkID);
            CreateBaseCustomCompoundTaxesTaxRateResult result = new CreateBaseCustomCompoundTaxesTaxRateResult();
            
            return result;
        }

        /// <summary>
        /// Goes through ValidateParamsUpdate, which applies the same rules as Create, before the
        /// list reaches the inherited Update.
        /// </summary>
        public UpdateBaseCustomCompoundTaxesTaxRateResult Update(UpdateBaseCustomCompoundTaxesTaxRateParams toUpdate)
        {
            //Update se debe de hacer por medio del objeto y no ID
            //Aqui se valida que los campos sean los correctos
            foreach (var customItem in toUpdate.CustomCompoundTaxesTaxRate)
            {
                ValidateParamsUpdate(customItem);
            }

            Update(toUpdate.CustomCompoundTaxesTaxRate, toUpdate.IdentityWorkID);

            return new UpdateBaseCustomCompoundTaxesTaxRateResult();
        }

        /// <summary>
        /// Uses the inherited Find rather than repository.Find; the filter is the caller's
        /// expression, and InstanceID is only checked for being non-empty.
        /// </summary>
        public GetBaseCustomCompoundTaxesTaxRateResult Get(GetBaseCustomCompoundTaxesTaxRateParams searchParams)
        {

            ValidateParamsGet(searchParams);

            List<BaseCustomCompoundTaxesTaxRate> listCustomCompoundTaxesTaxRate
                = Find(searchParams.Expression, objectsToInclude: includesGet, identityWorkID: searchParams.IdentityWorkID);

            return new GetBaseCustomCompoundTaxesTaxRateResult()
            {
                CustomCompoundTaxesTaxRate = listCustomCompoundTaxesTaxRate
            };
        }

        /// <summary>
        /// Has no validation step. The filter keeps rows in the requested instance whose
        /// CustomCompoundTaxesID is in the list: with IDs {A, B}, a row for A in that instance
        /// matches, a row for A in another instance does not, and an empty list matches nothing.
        /// </summary>
        public GetBaseCustomCompoundTaxesTaxRateResult GetByCustomCompoundTaxesID(GetByBaseCustomCompoundTaxesIDParams searchParams)
        {

            Expression<Func<BaseCustomCompoundTaxesTaxRate, bool>> expression = taxes => taxes.InstanceID == searchParams.InstanceID
                   && searchParams.CustomCompoundTaxesIDs.Contains(taxes.CustomCompoundTaxesID);

            List<BaseCustomCompoundTaxesTaxRate> listCustomCompoundTaxesTaxRate
                = Find(expression, objectsToInclude: includesGet, identityWorkID: searchParams.IdentityWorkID);

            return new GetBaseCustomCompoundTaxesTaxRateResult()
            {
                CustomCompoundTaxesTaxRate = listCustomCompoundTaxesTaxRate
            };
        }

        /// <summary>
        /// The IDs and IdentityWorkID go straight to the inherited Delete with no local checks.
        /// </summary>
        public DeleteBaseCustomCompoundTaxesTaxRateResult Delete(DeleteBaseCustomCompoundTaxesTaxRateParams toDelete)
        {

            Delete(toDelete.CustomCompoundTaxesTaxRateIds, toDelete.IdentityWorkID);

            return new DeleteBaseCustomCompoundTaxesTaxRateResult();
        }

        #region GenericMethods

        /// <summary>
        /// Runs the rate validator over the full list first, so the base hook runs only after the
        /// validator returns.
        /// </summary>
        protected override void BeforeCreateUpdate(List<BaseCustomCompoundTaxesTaxRate> objectsToCreate)
        {
            ValidateCustomCompoundTaxesTaxRateParams validate = new ValidateCustomCompoundTaxesTaxRateParams(objectsToCreate);
            CustomCompoundTaxesTaxRateValidator validator = new CustomCompoundTaxesTaxRateValidator();
            validator.ValidateCreationUpdateFields(validate);
            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// These lifecycle overrides and the GetById and GetAll overrides below only forward to the
        /// base implementation with unchanged arguments.
        /// </summary>
        protected override void AfterCreateUpdateRecord(List<BaseCustomCompoundTaxesTaxRate> objectToCreate)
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

        public override BaseCustomCompoundTaxesTaxRate GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<BaseCustomCompoundTaxesTaxRate> GetAll(Common.Base.Schema.Parameters.Base.PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Goes straight to the repository, bypassing the inherited Find that Get uses, and loads
        /// only the includes the caller names.
        /// </summary>
        public List<BaseCustomCompoundTaxesTaxRate> FindByExpression(Expression<Func<BaseCustomCompoundTaxesTaxRate, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Repository name reported to the base class through this override.
        /// </summary>
        protected override string GetRepositoryName()
        {
            return "CustomCompoundTaxesTaxRateRepository";
        }

        #endregion

        #region Genericos

        /// <summary>
        /// Throws on the first empty field in the order company, InstanceID, user,
        /// CustomCompoundTaxesID, CustomTaxRateID, Formula. Formula fails on null or empty, but a
        /// whitespace-only formula passes, and the formula text is not parsed here.
        /// </summary>
        private void ValidateParams(BaseCustomCompoundTaxesTaxRate companyExtraFieldParams)
        {
            if (companyExtraFieldParams.company == Guid.Empty)
            {
                // validar el id de la compañia
                throw new CustomCompoundTaxesTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));// lanzamos la exception
            }
            if (companyExtraFieldParams.InstanceID == Guid.Empty)
            {
                throw new CustomCompoundTaxesTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));// lanzamos la exception
            }
            if (companyExtraFieldParams.user == Guid.Empty)
            {
                throw new CustomCompoundTaxesTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "UserID"));// lanzamos la exception
            }

            if (companyExtraFieldParams.CustomCompoundTaxesID == Guid.Empty)
            {
                throw new CustomCompoundTaxesTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CustomCompoundTaxesID"));// lanzamos la exception
            }
            if (companyExtraFieldParams.CustomTaxRateID == Guid.Empty)
            {
                throw new CustomCompoundTaxesTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CustomTaxRateID"));// lanzamos la exception
            }
            if (string.IsNullOrEmpty(companyExtraFieldParams.Formula))
            {
                throw new CustomCompoundTaxesTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "Formula"));// lanzamos la exception
            }

        }

        /// <summary>
        /// Both failures use ERROR_CODE_NULL_EMPTY, and an empty IdentityWorkID is reported with
        /// the CompanyID label.
        /// </summary>
        private void ValidateParamsGet(GetBaseCustomCompoundTaxesTaxRateParams searchParams)
        {
            if (searchParams.IdentityWorkID == Guid.Empty)
            {
                // validar el id de la compañia
                throw new CustomCompoundTaxesTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));// lanzamos la exception
            }
            if (searchParams.InstanceID == Guid.Empty)
            {
                throw new CustomCompoundTaxesTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(),
                    string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));// lanzamos la exception
            }
        }

        /// <summary>
        /// Update's entry point to validation; it defers entirely to ValidateParams, so changing
        /// that method changes the rules for both Create and Update.
        /// </summary>
        private void ValidateParamsUpdate(BaseCustomCompoundTaxesTaxRate customCompoundTaxes)
        {
            ValidateParams(customCompoundTaxes);
        }

        #endregion

    }

}
