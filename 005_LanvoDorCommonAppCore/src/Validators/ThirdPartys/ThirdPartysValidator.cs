/*
 * Validates ThirdParty records against business policies. ValidateCreationFields first checks the
 * list itself, then loads the policies file once and runs it against each item, with exceptions
 * built from policy IDs by ThirdPartyExceptionFactory through the overridden
 * GetExceptionFromPolicyId. ExcecutePoliciesThirdParty instead runs a single caller-supplied
 * policy and throws for the first result that evaluates true.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonApp.Validator
{
    public class ThirdPartysValidator : BaseValidator<ThirdParty>
    {
        #region Private Methods

        private void ValidateMandatoryFields(List<ThirdParty> parameters)
        {
            ValidateList(parameters, nameof(parameters));
        }

        private void ValidateRN(List<ThirdParty> parameters)
        {
            var policiesFileContent = GetPoliciesFileContent(ThirdPartyPolicyConstant.ThirdPartyrPolicy);
            parameters.ForEach(x => ExcecutePolicies<ThirdPartyException>(x, policiesFileContent, ThirdPartyPolicyConstant.Alias));
        }

        #endregion Private Methods

        #region Public Methods

        public void ExcecutePoliciesThirdParty(ThirdParty thirdParty, string policy)
        {
            var policyResults = ExecutePolicy(thirdParty, policy, ThirdPartyPolicyConstant.Alias);
            // Each result's text must parse as "True" or "False", otherwise bool.Parse throws
            // FormatException. Only the first true result decides which exception is thrown.
            var policyResult = policyResults.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));
            if (policyResult != null)
            {
                var exception = Schema.Exceptions.ThirdPartyExceptionFactory.GetExceptionByPolicyId(policyResult.PolicyID);
                throw exception;
            }
        }

        public void ValidateCreationFields(List<ThirdParty> parameters)
        {
            // The list check runs before the policies, so the policies file is not loaded for a
            // list rejected by ValidateList.
            ValidateMandatoryFields(parameters);
            ValidateRN(parameters);
        }

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return Schema.Exceptions.ThirdPartyExceptionFactory.GetExceptionByPolicyId(policyId);
        }
        #endregion Public Methods
    }
}
