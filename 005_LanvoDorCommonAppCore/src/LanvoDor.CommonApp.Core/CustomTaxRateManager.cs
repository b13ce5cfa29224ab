/*
 * Validates and stores custom tax rate records, then reads and deletes them again through the
 * RecordBase2 base class, which is set up with the BritevexContext. Create and Update check every
 * record for required fields and a six-decimal TaxFactor. After that, the base class persists the
 * batch. Get first requires non-empty identity and instance IDs, then runs the caller's expression
 * with TaxType and Status included. The BeforeCreateUpdate override adds a whole-list validator
 * pass ahead of the base logic, while the delete hooks only forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema;

namespace LanvoDor.CommonApp.Core
{
    public class CustomTaxRateManager : RecordBase2<BaseCustomTaxRate>, IBaseCustomTaxRate
    {
        /// <summary>
        /// Set to a new helper at the start of each Create and Update call, so it stays null until
        /// one of them runs.
        /// </summary>
        private AmountValidatorHelper amountValidatorHelper;
        /// <summary>
        /// Each read builds a new manager, and with it a newly initialized context, so two reads of
        /// Instance never share state.
        /// </summary>
        public static CustomTaxRateManager Instance
        {
            get { return new CustomTaxRateManager(); }
        }

        /// <summary>
        /// Only Get passes these as includes, so only records returned by Get carry TaxType and
        /// Status; the other read methods include only what the caller asks for.
        /// </summary>
        private string[] includesGet = new string[]
        {
            "TaxType","Status"
        };

        /// <summary>
        /// Private, so callers obtain a manager through Instance, and the context is always
        /// initialized before any base repository call.
        /// </summary>
        private CustomTaxRateManager()
        {
            InitializeContext<BritevexContext>();
        }

        public CreateBaseCustomTaxRateResult Create(CreateBaseCustomTaxRateParams toCreate)
        {
            amountValidatorHelper = new AmountValidatorHelper();

            // Every record is checked before base.Create, and ValidateParams throws on its first
            // failure, so one bad record stops the whole batch before anything is stored.
            foreach (BaseCustomTaxRate customTaxRate in toCreate.CustomTaxRate)
            {
                ValidateParams(customTaxRate);
                // TaxFactor is checked through its ToString text, and the operation label and
                // field name are passed for the validator's messages.
                amountValidatorHelper.ValidateTaxAmountToSixDecimal(customTaxRate.TaxFactor.ToString(), "crear impuestos", "TaxFactor");
            }

            base.Create(toCreate.CustomTaxRate, toCreate.IdentityWorkID);
            return new CreateBaseCustomTaxRateResult();
        }

        public UpdateBaseCustomTaxRateResult Update(UpdateBaseCustomTaxRateParams toUpdate)
        {
            amountValidatorHelper = new AmountValidatorHelper();
            // These are the same checks as Create, with the same operation label, applied to every
            // record before base.Update.
            foreach (BaseCustomTaxRate customTaxRate in toUpdate.CustomTaxRate)
            {
                ValidateParams(customTaxRate);
                amountValidatorHelper.ValidateTaxAmountToSixDecimal(customTaxRate.TaxFactor.ToString(), "crear impuestos", "TaxFactor");
            }

            base.Update(toUpdate.CustomTaxRate, toUpdate.IdentityWorkID);
            return new UpdateBaseCustomTaxRateResult();
        }

        public GetBaseCustomTaxRateResult Get(GetBaseCustomTaxRateParams searchParams)
        {
            // An empty identity work ID or an empty InstanceID throws before any query runs.
            ValidateParamsGet(searchParams);
            // Passes null for the paging slot and the third argument, and includesGet as the
            // includes.
            List<BaseCustomTaxRate> customTaxRateList= base.Find(searchParams.Expression, null, null, includesGet,searchParams.IdentityWorkID);
            return new GetBaseCustomTaxRateResult() { CustomTaxRate = customTaxRateList };

        }

        public DeleteBaseCustomTaxRateResult Delete(DeleteBaseCustomTaxRateParams toDelete)
        {
            // No ID or instance checks happen here, and the delete hooks below only forward to the
            // base class.
            base.Delete(toDelete.CustomTaxRateIds, toDelete.IdentityWorkID);
            return new DeleteBaseCustomTaxRateResult();
        }
        #region Propios

        /// <summary>
        /// Runs CustomTaxRateValidator over the whole list, then the base implementation, so the
        /// base logic never sees a list that failed this validator.
        /// </summary>
        protected override void BeforeCreateUpdate(List<BaseCustomTaxRate> objectsToCreate)
        {
            ValidateCustomTaxRateParams customTaxRateParams = new ValidateCustomTaxRateParams(objectsToCreate);
            CustomTaxRateValidator customTaxRateValidator = new CustomTaxRateValidator();
            customTaxRateValidator.ValidateCreationUpdateFields(customTaxRateParams);
            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<BaseCustomTaxRate> objectToCreate)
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

        #endregion

        /// <summary>
        /// Forwards unchanged, so no default includes are added.
        /// </summary>
        public override BaseCustomTaxRate GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<BaseCustomTaxRate> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Skips ValidateParamsGet and the Find wrapper and calls the repository directly, with no
        /// paging.
        /// </summary>
        public List<BaseCustomTaxRate> FindByExpression(Expression<Func<BaseCustomTaxRate, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        protected override String GetRepositoryName()
        {
            return "CustomTaxRateRepository";
        }

        #region Validaciones
        /// <summary>
        /// Checks the fields in a fixed order and throws on the first empty one. The message
        /// reports company as CompanyID, user as UserID and TaxRateBaseID as TaxRateID. Strings
        /// that are only whitespace pass, because only null and "" are rejected.
        /// </summary>
        private void ValidateParams(BaseCustomTaxRate companyExtraFieldParams)
        {
            if(companyExtraFieldParams.company== Guid.Empty)
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            if (companyExtraFieldParams.InstanceID == Guid.Empty)
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            if (companyExtraFieldParams.user == Guid.Empty)
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "UserID"));
            if (string.IsNullOrEmpty(companyExtraFieldParams.Description))
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "Description"));
            if (string.IsNullOrEmpty(companyExtraFieldParams.Name))
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "Name"));
            if (string.IsNullOrEmpty(companyExtraFieldParams.TaxCode))
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "TaxCode"));
            if (string.IsNullOrEmpty(companyExtraFieldParams.TaxName))
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "TaxName"));
            if (companyExtraFieldParams.TaxRateBaseID==Guid.Empty)
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "TaxRateID"));

        }
        
        /// <summary>
        /// Only the two IDs are checked here; the search Expression itself is not.
        /// </summary>
        private void ValidateParamsGet(GetBaseCustomTaxRateParams searchParams)
        {
            if (searchParams.IdentityWorkID == Guid.Empty)
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            if (searchParams.InstanceID == Guid.Empty)
                throw new CustomTaxRateException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
        }

      
        #endregion
    }
}
