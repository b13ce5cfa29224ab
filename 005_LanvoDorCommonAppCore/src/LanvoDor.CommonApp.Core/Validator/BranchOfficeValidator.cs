/*
 * Validates lists of branch office records of type T in two steps. First, ValidateMandatoryFields
 * checks the list through ValidateList, typed with BranchOfficeException. Then
 * ValidateBussinessLogic runs ExcecutePolicies on each record in order. When the policy Guid text
 * parses, the record is evaluated under the alias "BranchOffice", and the first firing policy
 * throws BranchOfficeException.
 */
using System;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using QuabeTix.CommonApp.Snapshots.Validator;

namespace QuabeTix.CommonApp.Validator
{
    public class BranchOfficeValidator<T> : BaseValidator
    {
        /// <summary>
        /// The parameter name comes from the lambda, so the error refers to "BranchOffice".
        /// </summary>
        private static void ValidateMandatoryFields(ValidateBranchOfficeParams<T> parameters)
        {
            // Validate all fields are not null
            ValidateList<T, BranchOfficeException>(parameters.BranchOffice,
                GetPropertyName((ValidateBranchOfficeParams<T> x) => x.BranchOffice));
        }


        private static void ValidateBussinessLogic(ValidateBranchOfficeParams<T> parameters)
        {
            // Valida reglas de negocio existentes

            foreach (var branchoffice in parameters.BranchOffice)
            {
                // A record that fires a policy throws, so later records are never evaluated.
                ExcecutePolicies(branchoffice);
            }
        }


        public static void ExcecutePolicies(T toValidate)
        {
            Guid policyID;

            var policyGuid = "";

            if (Guid.TryParse(policyGuid, out policyID))
            {
                var evaluationResult = ExecutePolicy(toValidate, policyID, "BranchOffice");

                var firstvalueTrue = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (firstvalueTrue != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(firstvalueTrue.PolicyID);
                    // Before throwing, the factory exception's Code is overwritten with this
                    // method's signature text from GetCurrentMethod.
                    exception.Code = MethodInfo.GetCurrentMethod().ToString();

                    ManagerException.Throw<BranchOfficeException>(exception, JsonSerializer.SerializeObject(toValidate));
                }
            }

        }

        /// <summary>
        /// Entry point. The order matters: policies run only after the list has passed the null and
        /// empty checks.
        /// </summary>
        public static void ValidateCreationUpdateFields(ValidateBranchOfficeParams<T> parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }

    }
}
