/*
 * Validates a list of TaxRegime entities. The base list check runs on the whole list first, then
 * the policy evaluator runs on each entity in turn. The first policy reporting true is turned into
 * a TaxRegimeException, built from that policy's ID and carrying the entity serialized as JSON.
 * ValidateCreationUpdateFields is the entry point, and ValidateTaxRegimeParams wraps the list it
 * receives.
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
    /// Validación para entidad de Regimen fiscal
    /// </summary>
    public class TaxRegimeValidator : BaseValidator
    {
        #region ValidationMandatoryFields
        /// <summary>
        /// Valida que la lista de entidades sea válida
        /// </summary>
        private static void ValidateMandatoryFields(ValidateTaxRegimeParams parameters)
        {
            // The property name TaxRegime, taken from the lambda, goes to the list check together
            // with the list.
            ValidateList<TaxRegime, TaxRegimeException>(parameters.TaxRegime, GetPropertyName<ValidateTaxRegimeParams>(x => x.TaxRegime));
        }
        #endregion
        #region ValidaReglasdeNegocio
        private static void ValidateBussinessLogic(ValidateTaxRegimeParams parameters)
        {
            // Entities are checked in list order, and a throw on one stops the rest from being
            // checked.
            foreach (var TaxRegimeParams in parameters.TaxRegime)
            {
                ExcecutePolicies(TaxRegimeParams);
            }
        }
        #endregion        
        #region Exceute Policy
        public static void ExcecutePolicies(TaxRegime toValidate)
        {
            if (Guid.TryParse(String.Empty, out Guid parentPolicy))
            {
                List<ObjectToReturn> validatePoliciesResult = ExecutePolicy(toValidate, parentPolicy, "TaxRegime");
                // Boolean.Parse throws if a ResultToReturn is neither true nor false text; the
                // first true result wins.
                ObjectToReturn objectToReturn = validatePoliciesResult.FirstOrDefault(x => Boolean.Parse(x.ResultToReturn.ToString()));
                if (objectToReturn != default(ObjectToReturn))
                {
                    // The factory picks the exception for the failing policy's ID.
                    BaseException baseException = ExceptionFactory.GetExceptionByPolicyId(objectToReturn.PolicyID);
                    // The code becomes this method's signature text, such as Void
                    // ExcecutePolicies(...TaxRegime).
                    baseException.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<TaxRegimeException>(
                    baseException, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        #endregion


        #region Create and Update using this format

        public static void ValidateCreationUpdateFields(ValidateTaxRegimeParams parameters)
        { 
            // The list check must come first, because the loop that follows reads the list
            // directly.
            ValidateMandatoryFields(parameters);

            ValidateBussinessLogic(parameters);


        }
        #endregion
    }

    public class ValidateTaxRegimeParams
    {
        public List<TaxRegime> TaxRegime { get; set; }

        /// <summary>
        /// The given list is stored as is, without copying, and a null list stays null.
        /// </summary>
        public ValidateTaxRegimeParams(List<TaxRegime> taxregimeList)
        {
            TaxRegime = taxregimeList;
        }

    }
}
