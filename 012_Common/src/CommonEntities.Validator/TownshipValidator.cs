/*
 * Validates a list of Township entities. The list as a whole is checked first, and then each
 * entity is sent to the policy evaluator under the alias Township. When any policy result reports
 * true, the first such result picks the exception through its policy ID. That exception is raised
 * as a TownshipException with the entity serialized to JSON attached. ValidateCreationUpdateFields
 * runs the two steps in that order, and ValidateTownshipParams holds the list.
 */
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Base.Schema;


namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Validación para entidad de Municipio
    /// </summary>
    public class TownshipValidator : BaseValidator
    {
        #region ValidationMandatoryFields
        /// <summary>
        /// Valida que la lista de entidades sea válida
        /// </summary>
        private static void ValidateMandatoryFields(ValidateTownshipParams parameters)
        {
            // Passes the list with the name Township, read from the lambda, to the base list
            // check.
            ValidateList<Township, TownshipException>(parameters.Township, GetPropertyName<ValidateTownshipParams>(x => x.Township));
        }
        #endregion
        #region ValidaReglasdeNegocio
        private static void ValidateBussinessLogic(ValidateTownshipParams parameters)
        {
            // Runs the policies once per entity in list order; the first entity that throws ends
            // the loop.
            foreach (var TownshipParams in parameters.Township)
            {
                ExcecutePolicies(TownshipParams);
            }
        }
        #endregion        
        #region Exceute Policy
        public static void ExcecutePolicies(Township toValidate)
        {
            if (Guid.TryParse(String.Empty, out Guid parentPolicy))
            {
                List<ObjectToReturn> validatePoliciesResult = ExecutePolicy(toValidate, parentPolicy, "Township");
                // Picks the first result whose ResultToReturn parses as true; text other than true
                // or false makes Boolean.Parse throw.
                ObjectToReturn objectToReturn = validatePoliciesResult.FirstOrDefault(x => Boolean.Parse(x.ResultToReturn.ToString()));
                if (objectToReturn != default(ObjectToReturn))
                {
                    // The exception type and message come from the failing policy's ID via the
                    // factory.
                    BaseException baseException = ExceptionFactory.GetExceptionByPolicyId(objectToReturn.PolicyID);
                    // Replaces the factory's code with this method's signature, such as Void
                    // ExcecutePolicies(...Township).
                    baseException.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<TownshipException>(
                    baseException, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        #endregion


        #region Create and Update using this format

        public static void ValidateCreationUpdateFields(ValidateTownshipParams parameters)
        {
            // This method validates the required files on the entity (Code above)
            ValidateMandatoryFields(parameters);

            // This method validates the bussinesss logic over the entity
            ValidateBussinessLogic(parameters);


        }
        #endregion
    }

    public class ValidateTownshipParams
    {
        public List<Township> Township { get; set; }

        public ValidateTownshipParams(List<Township> townshipList)
        {
            // Stores the caller's list reference; nothing is copied or checked here.
            Township = townshipList;
        }

    }
}
