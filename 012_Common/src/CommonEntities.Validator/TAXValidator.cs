/*
 * Validates a list of Tax entities in two steps that ValidateCreationUpdateFields runs in order:
 * first a base list check on the list itself, then a policy run for each entity. In that run, the
 * first policy result reporting true becomes a TaxException that carries the entity as JSON.
 * ValidateTaxParams carries the list in.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonEntities.Schema;
using System.Linq;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    public class TaxValidator : BaseValidator
    {
        #region ValidationMandatoryFields
        /// <summary>
        /// Valida que la lista de entidades sea válida
        /// </summary>
        private static void ValidateMandatoryFields(ValidateTaxParams parameters)
        {
            // GetPropertyName reads the name of the Tax property from the lambda and hands it to
            // the list check along with the list.
            ValidateList<Tax, TaxException>(parameters.Tax, GetPropertyName<ValidateTaxParams>(x => x.Tax));
        }
        #endregion
        #region ValidaReglasdeNegocio
        private static void ValidateBussinessLogic(ValidateTaxParams parameters)
        {
            // If the policy step throws for one entity, the loop ends there and later entities go
            // unchecked.
            foreach (var TaxParams in parameters.Tax)
            {
                ExcecutePolicies(TaxParams);
            }
        }
        #endregion        
        #region Exceute Policy
        public static void ExcecutePolicies(Tax toValidate)
        {
            if (Guid.TryParse(String.Empty, out Guid parentPolicy))
            {
                List<ObjectToReturn> validatePoliciesResult = ExecutePolicy(toValidate, parentPolicy, "Tax");
                // Only the first result whose ResultToReturn parses as true is reported; any later
                // true results are ignored.
                ObjectToReturn objectToReturn = validatePoliciesResult.FirstOrDefault(x => Boolean.Parse(x.ResultToReturn.ToString()));
                if (objectToReturn != default(ObjectToReturn))
                {
                    BaseException baseException = ExceptionFactory.GetExceptionByPolicyId(objectToReturn.PolicyID);
                    // Overwrites the code with this method's signature, such as Void
                    // ExcecutePolicies(...Tax), whichever policy failed.
                    baseException.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<TaxException>(
                    baseException, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        #endregion


        #region Create and Update using this format

        public static void ValidateCreationUpdateFields(ValidateTaxParams parameters)
        {
            // This method validates the required files on the entity (Code above)
            ValidateMandatoryFields(parameters);

            // This method validates the bussinesss logic over the entity
            ValidateBussinessLogic(parameters);


        }
        #endregion
    }

    public class ValidateTaxParams
    {
        public List<Tax> Tax { get; set; }

        /// <summary>
        /// Keeps the caller's list reference rather than a copy, so later changes to that list are
        /// seen here.
        /// </summary>
        public ValidateTaxParams(List<Tax> TaxList)
        {
            Tax = TaxList;
        }

    }
}
