/*
 * Validates lists of BaseCustomCompoundTaxesTaxRate records. The list must be non-null, non-empty
 * and free of null elements. Each record then goes through ExcecutePolicies, which evaluates it
 * under the alias "CustomCompoundTaxesTaxRate" when the policy Guid text parses. The first firing
 * policy raises CustomCompoundTaxesTaxRateException with the record serialized to JSON.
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

    public partial class CustomCompoundTaxesTaxRateValidator : BaseValidator<BaseCustomCompoundTaxesTaxRate>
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
        /// The lambda yields the name "CustomCompoundTaxesTaxRate" for the error message.
        /// </summary>
        private void ValidateMandatoryFields(ValidateCustomCompoundTaxesTaxRateParams parameters)
        {
            // Validate all fields are not null
            ValidateList(parameters.CustomCompoundTaxesTaxRate,
                GetPropertyName((ValidateCustomCompoundTaxesTaxRateParams x) => x.CustomCompoundTaxesTaxRate));
        }


        private void ValidateBussinessLogic(ValidateCustomCompoundTaxesTaxRateParams parameters)
        {
            // Valida reglas de negocio existentes
           
            foreach (var customcompoundtaxestaxrate in parameters.CustomCompoundTaxesTaxRate)
            {
                // Records are evaluated in list order, and the first one that fires a policy ends
                // the loop by throwing.
                ExcecutePolicies(customcompoundtaxestaxrate);
            }
        }

        public void ExcecutePolicies(BaseCustomCompoundTaxesTaxRate toValidate)
        {
            Guid policyID;

            var policyGuid = "";

            // Policies are evaluated only when the Guid text parses; otherwise the record passes
            // without evaluation.
            if (Guid.TryParse(policyGuid, out policyID))
            {
                var evaluationResult = ExecutePolicy(toValidate, policyID, "CustomCompoundTaxesTaxRate");

                var firstvalueTrue = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (firstvalueTrue != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(firstvalueTrue.PolicyID);
                    // The factory exception's Code is replaced with this method's signature text
                    // before it is thrown.
                    exception.Code = MethodInfo.GetCurrentMethod().ToString();

                    ManagerException.Throw<CustomCompoundTaxesTaxRateException>(exception, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        /// <summary>
        /// The list checks must run first, because the policy loop dereferences the list and every
        /// element.
        /// </summary>
        public void ValidateCreationUpdateFields(ValidateCustomCompoundTaxesTaxRateParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }
    }
}
