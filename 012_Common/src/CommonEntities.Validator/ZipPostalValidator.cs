/*
 * Validates a list of ZipPostal entities. The base list check runs first on the list, then each
 * entity is evaluated against its policies under the alias ZipPostal. When a policy reports true,
 * the first such result is mapped by its ID to an exception and thrown as a ZipPostalException
 * with the entity serialized to JSON. ValidateCreationUpdateFields is the entry point, and
 * ValidateZipPostalParams wraps the input list.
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
    /// Validación para entidad ZipPostal 
    /// </summary>
    public class ZipPostalValidator : BaseValidator
    {
        #region ValidationMandatoryFields
        /// <summary>
        /// Valida que la lista de entidades sea válida
        /// </summary>
        private static void ValidateMandatoryFields(ValidateZipPostalParams parameters)
        {
            // Hands the list and the property name ZipPostal, read from the lambda, to the base
            // list check.
            ValidateList<ZipPostal, ZipPostalException>(parameters.ZipPostal, GetPropertyName<ValidateZipPostalParams>(x => x.ZipPostal));
        }
        #endregion
        #region ValidaReglasdeNegocio
        private static void ValidateBussinessLogic(ValidateZipPostalParams parameters)
        {
            // Checks entities in list order; the first one whose policies throw stops the loop.
            foreach (var ZipPostalParams in parameters.ZipPostal)
            {
                ExcecutePolicies(ZipPostalParams);
            }
        }
        #endregion        
        #region Exceute Policy
        public static void ExcecutePolicies(ZipPostal toValidate)
        {
            if (Guid.TryParse(String.Empty, out Guid parentPolicy))
            {
                List<ObjectToReturn> validatePoliciesResult = ExecutePolicy(toValidate, parentPolicy, "ZipPostal");
                // Takes the first result whose ResultToReturn parses as true; other text makes
                // Boolean.Parse throw.
                ObjectToReturn objectToReturn = validatePoliciesResult.FirstOrDefault(x => Boolean.Parse(x.ResultToReturn.ToString()));
                if (objectToReturn != default(ObjectToReturn))
                {
                    // The factory maps the failing policy's ID to its exception.
                    BaseException baseException = ExceptionFactory.GetExceptionByPolicyId(objectToReturn.PolicyID);
                    // The code becomes this method's signature, such as Void
                    // ExcecutePolicies(...ZipPostal).
                    baseException.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<ZipPostalException>(
                    baseException, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        #endregion


        #region Create and Update using this format

        public static void ValidateCreationUpdateFields(ValidateZipPostalParams parameters)
        { 
            // Runs before the policy loop, which reads the list without checking it itself.
            ValidateMandatoryFields(parameters);

            ValidateBussinessLogic(parameters);


        }
        #endregion
    }

    public class ValidateZipPostalParams
    {
        public List<ZipPostal> ZipPostal { get; set; }

        public ValidateZipPostalParams(List<ZipPostal> zippostalList)
        {
            // Stores the given list reference unchanged and without copying it.
            ZipPostal = zippostalList;
        }

    }
}
