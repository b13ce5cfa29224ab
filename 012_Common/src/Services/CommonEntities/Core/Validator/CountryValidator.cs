/*
 * Validates a batch of Country objects for creation or update. ValidateCreationUpdateFields first
 * requires a non-null, non-empty list with no null items, throwing CountryException otherwise.
 * Only after that check passes does it hand each item, in list order, to ExcecutePolicies. The
 * list check must run first, because the foreach would throw on a null list before any policy
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonEntities.Schema;
using System.Reflection;

namespace QuabeTix.CommonEntities.Validator
{
    public class CountryValidator : BaseValidator
    {
        /// <summary>
        /// Valida campos mandantorios de un Country
        /// </summary>
        /// <param name="parameters"></param>
        private static void ValidateMandatoryFields(ValidateCountryParams parameters)
        {
            // The name argument evaluates to "Country", so the failure message names the list
            // property and the error code is 91001.
            ValidateList<Country, CountryException>(parameters.Country, GetPropertyName<ValidateCountryParams>(x => x.Country));
        }

        /// <summary>
        /// Valida los campos necesarios para creacion o actualziación de Country
        /// </summary>
        /// <param name="parameters"></param>
        private static void ValidateBussinessLogic(ValidateCountryParams parameters)
        {
            // Items are processed in list order, one ExcecutePolicies call per item.
            foreach (Country CountryItem in parameters.Country)
            {
                ExcecutePolicies(CountryItem);
            }
        }

        /// <summary>
        /// Ejecución de las políticas de validación de Country
        /// </summary>
        /// <param name="toValidate"></param>
        public static void ExcecutePolicies(Country toValidate)
        {
            if (Guid.TryParse("", out Guid policyId))
            {
                var evaluationResult = ExecutePolicy(toValidate, policyId, "Country");

                var validationResult = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));
                if (validationResult != null)
                {
                    BaseException baseException = ExceptionFactory.GetExceptionByPolicyId(validationResult.PolicyID);

                    baseException.Code = MethodInfo.GetCurrentMethod().ToString();

                    ManagerException.Throw<CountryException>(baseException, JsonSerializer.SerializeObject(toValidate));
                }
            }

        }

        /// <summary>
        /// Valida campos necesarios para creacion o actualziación de Country
        /// </summary>
        /// <param name="parameters"></param>
        public static void ValidateCreationUpdateFields(ValidateCountryParams parameters)
        {
            // ValidateMandatoryFields must run before ValidateBussinessLogic, since the second
            // method assumes the list is present and has no null items.
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }

    }

    /// <summary>
    /// Carries the list to validate. The constructor stores the reference as given, null included,
    /// and ValidateMandatoryFields then rejects a null list.
    /// </summary>
    public class ValidateCountryParams
    {
        public List<Country> Country { get; set; }

        public ValidateCountryParams(List<Country> countryList)
        {
            Country = countryList;
        }
    }
}
