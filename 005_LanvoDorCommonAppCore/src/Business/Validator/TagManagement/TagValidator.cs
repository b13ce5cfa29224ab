/*
 * Shared validation for tags. The mandatory step checks the tag list. The business-rule step loads
 * the tag policy text once, runs it on every tag, rejects names repeated within the batch and
 * finally calls the subclass's stored-data check. Errors are raised as TagException with the
 * related data serialized to JSON.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Linq;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    public abstract class TagValidator : TagValidatorBase<Tag>
    {
        public TagValidator() : base() { }

        public abstract void ValidateUniqueCodeInBDD(ValidateTagParams parameters);

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return TagExceptionFactory.Instance.GetExceptionByPolicyId(policyId);
        }

        protected void ValidateMandatoryFields(ValidateTagParams parameters)
        {
            ValidateList(parameters.Tags, GetPropertyName<ValidateTagParams>(x => parameters.Tags));
        }

        protected void ValidateGenerarlBR(ValidateTagParams parameters)
        {
            string policiesFileContent = GetPoliciesFileContent(TagPolicyConstants.TagPolicies);
            parameters.Tags.ForEach(x => this.ExcecutePolicies<TagException>(x, policiesFileContent, TagPolicyConstants.Alias));
            ValidateUniqueCodeInList(parameters);
            // This runs last, so stored records are compared only after the batch passes its own
            // checks.
            ValidateUniqueCodeInBDD(parameters);
        }

        protected virtual void ValidateUniqueCodeInList(ValidateTagParams parameters)
        {
            // GroupBy uses default string equality, which is case-sensitive. For example, names A,
            // a, B, A give only the key A.
            List<string> repetidos = parameters.Tags.GroupBy(x => x.Name).Where(g => g.Count() > 1).Select(y => y.Key).ToList();
            List<string> messages = new List<string>();
            // The batch fails only if at least one repeated name is non-empty. All repeated names,
            // including empty ones, are then listed.
            if (repetidos.Any(c => c.Any()))
            {
                foreach(string repetido in repetidos)
                {
                    messages.Add(repetido);
                }
                BuildException(TagExceptionConstants.CODE_ERROR_TAG_DUPLICATED_NAME, string.Format(TagExceptionConstants.MSG_ERROR_TAG_DUPLICATED_NAME, GetFormatedString(messages)), parameters.Tags);
            }
        }

        /// <summary>
        /// The data argument is serialized to JSON and handed to ManagerException.Throw together
        /// with this exception.
        /// </summary>
        protected override void BuildException<TEntity>(int errorCode, string message, TEntity data)
        {
            BaseException exc = new TagException(errorCode, "", message);
            ManagerException.Throw<TagException>(exc, JsonSerializer.SerializeObject(data));
        }

        
    }
}
