/*
 * Validates a list of Unit entities in two ordered steps. A base list check runs on the list, then
 * the policy evaluator runs on each entity using the alias Unit. The first policy result that
 * reports true is mapped by its policy ID to an exception and thrown as a UnitException carrying
 * the entity as JSON. ValidateCreationUpdateFields drives both steps, and ValidateUnitParams
 * carries the list.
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
    /// Validación para entidad de Unidad
    /// </summary>
    public class UnitValidator : BaseValidator
    {
        #region ValidationMandatoryFields
        /// <summary>
        /// Valida que la lista de entidades sea válida
        /// </summary>
        private static void ValidateMandatoryFields(ValidateUnitParams parameters)
        {
            // The name Unit, read from the lambda, goes to the list check alongside the list
            // itself.
            ValidateList<Unit, UnitException>(parameters.Unit, GetPropertyName<ValidateUnitParams>(x => x.Unit));
        }
        #endregion
        #region ValidaReglasdeNegocio
        private static void ValidateBussinessLogic(ValidateUnitParams parameters)
        {
            // Entities are evaluated one by one in list order; a throw on any entity leaves the
            // later ones unchecked.
            foreach (var UnitParams in parameters.Unit)
            {
                ExcecutePolicies(UnitParams);
            }
        }
        #endregion        
        #region Exceute Policy
        public static void ExcecutePolicies(Unit toValidate)
        {
            if (Guid.TryParse(String.Empty, out Guid parentPolicy))
            {
                List<ObjectToReturn> validatePoliciesResult = ExecutePolicy(toValidate, parentPolicy, "Unit");
                // Only the first true result matters; Boolean.Parse throws on text other than true
                // or false.
                ObjectToReturn objectToReturn = validatePoliciesResult.FirstOrDefault(x => Boolean.Parse(x.ResultToReturn.ToString()));
                if (objectToReturn != default(ObjectToReturn))
                {
                    // The exception is chosen by the ID of the policy that reported true.
                    BaseException baseException = ExceptionFactory.GetExceptionByPolicyId(objectToReturn.PolicyID);
                    // Sets the code to this method's signature text, such as Void
                    // ExcecutePolicies(...Unit).
                    baseException.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<UnitException>(
                    baseException, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        #endregion


        #region Create and Update using this format

        public static void ValidateCreationUpdateFields(ValidateUnitParams parameters)
        {
            // This method validates the required files on the entity (Code above)
            ValidateMandatoryFields(parameters);

            // This method validates the bussinesss logic over the entity
            ValidateBussinessLogic(parameters);


        }
        #endregion
    }

    public class ValidateUnitParams
    {
        public List<Unit> Unit { get; set; }

        public ValidateUnitParams(List<Unit> UnitList)
        {
            // Keeps the caller's list reference as is, so a null list stays null.
            Unit = UnitList;
        }

    }
}
