/*
 * Shared validation for tag entity fields. The mandatory step checks the list. The business-rule
 * step loads the policy text once and runs it on each field, then calls the in-list and
 * stored-data uniqueness hooks, which subclasses may fill. Errors are raised as
 * TagEntityFieldsException with the related data serialized to JSON.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    public abstract class TagEntityFieldsValidator : TagValidatorBase<TagEntityFields>
    {
        public TagEntityFieldsValidator() : base() { }

        public abstract void ValidateUniqueCodeInBDD(ValidateTagEntityFieldsParams parameters);

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return TagEntityFieldsExceptionFactory.Instance.GetExceptionByPolicyId(policyId);
        }

        protected void ValidateMandatoryFields(ValidateTagEntityFieldsParams parameters)
        {
            ValidateList(parameters.TagEntityFields, GetPropertyName<ValidateTagEntityFieldsParams>(x => x.TagEntityFields));
        }

        protected void ValidateGenerarlBR(ValidateTagEntityFieldsParams parameters)
        {
            string policiesFileContent = GetPoliciesFileContent(TagEntityFieldsPolicyConstants.TagEntityFieldsPolicies);
            // The policy text loaded above is reused for every field. ForEach needs a non-null
            // list.
            parameters.TagEntityFields.ForEach(x => this.ExcecutePolicies<TagEntityFieldsException>(x, policiesFileContent, TagEntityFieldsPolicyConstants.Alias));
            ValidateUniqueCodeInList(parameters);
            // This abstract call runs on every business-rule pass, so each subclass decides
            // whether anything is compared with stored records.
            ValidateUniqueCodeInBDD(parameters);
        }

        protected virtual void ValidateUniqueCodeInList(ValidateTagEntityFieldsParams parameters)
        {
        }

        protected override void BuildException<TEntity>(int errorCode, string message, TEntity data)
        {
            // The data argument is serialized to JSON and handed to ManagerException.Throw
            // together with this exception.
            BaseException exc = new TagEntityFieldsException(errorCode, "", message);
            ManagerException.Throw<TagEntityFieldsException>(exc, JsonSerializer.SerializeObject(data));
        }
    }
}
