/*
 * Validators for CultureFieldRelationship records. The abstract base checks that the list is
 * present, non-empty and free of nulls. It then loads one embedded policy XML file and runs it
 * against every record, throwing CultureFieldRelationshipException for the first policy that
 * fires. The create and update subclasses implement Validate with the same two steps, so they
 * behave alike. Exceptions come from CultureFieldRelationshipExceptionFactory rather than the
 * shared factory.
 */
using System;
using LanvoDor.Security.Policy.Client;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Validation;

namespace QuabeTix.CommonApp.Validator
{
    using LanvoDor.Common.ManageException;
    using Constants;

    public class CultureFieldRelationshipCreateValidator : CultureFieldRelationshipValidator
    {
        #region Public Methods and Operators

        /// <summary>
        /// Mandatory checks first, then policies; the create and update variants share this order.
        /// </summary>
        public override void Validate(ValidateCultureFieldRelationshipParams parameters)
        {
            this.ValidateMandatoryFields(parameters);
            this.ValidateBussinessLogic(parameters);
        }

        #endregion
    }

    public class CultureFieldRelationshipUpdateValidator : CultureFieldRelationshipValidator
    {
        #region Public Methods and Operators

        public override void Validate(ValidateCultureFieldRelationshipParams parameters)
        {
            this.ValidateMandatoryFields(parameters);
            this.ValidateBussinessLogic(parameters);
        }

        #endregion
    }

    public abstract class CultureFieldRelationshipValidator : BaseValidator<CultureFieldRelationship>
    {
        #region Public Methods and Operators

        public abstract void Validate(ValidateCultureFieldRelationshipParams parameters);

        #endregion

        #region Methods

        protected void ValidateMandatoryFields(ValidateCultureFieldRelationshipParams parameters)
        {
            // The lambda yields "CultureFieldRelationship" as the parameter name in the error
            // message.
            this.ValidateList(parameters.CultureFieldRelationship, this.GetPropertyName((ValidateCultureFieldRelationshipParams x) => x.CultureFieldRelationship));            
        }

        protected void ValidateBussinessLogic(ValidateCultureFieldRelationshipParams parameters)
        {
            // The policy file is read once per call and reused for every record. A missing
            // resource throws here, before any record is evaluated.
            var policiesFileContent = this.GetPoliciesFileContent(CultureFieldRelationshipPolicyConstants.CultureFieldRelationshipPolicies);
            // ForEach stops at the first record whose policy fires, because ExcecutePolicies
            // throws.
            parameters.CultureFieldRelationship.ForEach(x => this.ExcecutePolicies<CultureFieldRelationshipException>(x, policiesFileContent, CultureFieldRelationshipPolicyConstants.Alias));
        }

        /// <summary>
        /// Same steps as Validate, callable without choosing the create or update subclass.
        /// </summary>
        public void ValidateCreationUpdateFields(ValidateCultureFieldRelationshipParams parameters)
        {
            this.ValidateMandatoryFields(parameters);
            this.ValidateBussinessLogic(parameters);
        }

        protected override void AfterValidateData(CultureFieldRelationship data)
        {
        }

        /// <summary>
        /// Maps policy Guids through the entity's own exception factory.
        /// </summary>
        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return CultureFieldRelationshipExceptionFactory.GetExceptionByPolicyId(policyId);
        }

        #endregion
    }
}
