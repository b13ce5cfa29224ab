/*
 * Validates lists of BaseCustomCompoundTaxes records. The list must be non-null, non-empty and
 * free of null elements. Each record is then passed to ExcecutePolicies, which evaluates it under
 * the alias "CustomCompoundTaxes" when the policy Guid text parses. The first firing policy throws
 * CustomCompoundTaxesException with the record as JSON.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;

namespace QuabeTix.CommonApp.Validator
{
    using System.Reflection;
    using LanvoDor.Common.Library.Public;

    public partial class CustomCompoundTaxesValidator : BaseValidator<BaseCustomCompoundTaxes>
    {
        /// <summary>
        /// Used by the inherited ExcecutePolicies overloads; maps through the shared schema
        /// factory.
        /// </summary>
        protected override BaseException GetExceptionFromPolicyId(System.Guid policyId)
        {
            return ExceptionFactory.GetExceptionByPolicyId(policyId);
        }

        /// <summary>
        /// The lambda yields "CustomCompoundTaxes" as the parameter name in the error.
        /// </summary>
        private void ValidateMandatoryFields(ValidateCustomCompoundTaxesParams parameters)
        {
            // Validate all fields are not null
            ValidateList(parameters.CustomCompoundTaxes,
                GetPropertyName((ValidateCustomCompoundTaxesParams x) => x.CustomCompoundTaxes));
        }


        private void ValidateBussinessLogic(ValidateCustomCompoundTaxesParams parameters)
        {
            // Valida reglas de negocio existentes
           
            foreach (var customcompoundtaxes in parameters.CustomCompoundTaxes)
            {
                // Stops at the first record that fires a policy, since ExcecutePolicies throws.
                ExcecutePolicies(customcompoundtaxes);
            }
        }

        public void ExcecutePolicies(BaseCustomCompoundTaxes toValidate)
        {
            Guid policyID;

            var policyGuid = "";

            // Evaluation happens only when the Guid text parses.
            if (Guid.TryParse(policyGuid, out policyID))
            {
                var evaluationResult = ExecutePolicy(toValidate, policyID, "CustomCompoundTaxes");

                var firstvalueTrue = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (firstvalueTrue != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(firstvalueTrue.PolicyID);
                    // Code is overwritten with this method's signature text before the throw.
                    exception.Code = MethodInfo.GetCurrentMethod().ToString();

                    ManagerException.Throw<CustomCompoundTaxesException>(exception, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        /// <summary>
        /// Mandatory checks precede policies, so the loop never sees a null list or element.
        /// </summary>
        public void ValidateCreationUpdateFields(ValidateCustomCompoundTaxesParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }
    }
}
