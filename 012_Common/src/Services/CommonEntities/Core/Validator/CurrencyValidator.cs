/*
 * Validates a batch of Currency objects for creation or update. ValidateCreationUpdateFields first
 * requires a non-null, non-empty list with no null items, throwing CurrencyException otherwise.
 * Only after that check passes does it pass each item, in list order, to ExcecutePolicies. The
 * list check has to come first, because the foreach would throw on a null list.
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
    public class CurrencyValidator : BaseValidator
    {
        /// <summary>
        /// Valida campos mandantorios de un Currency
        /// </summary>
        /// <param name="parameters"></param>
        private static void ValidateMandatoryFields(ValidateCurrencyParams parameters)
        {
            // The name argument evaluates to "Currency", so a failure message names the list
            // property and carries error code 91001.
            ValidateList<Currency, CurrencyException>(parameters.Currency, GetPropertyName<ValidateCurrencyParams>(x => x.Currency));
        }

        /// <summary>
        /// Valida los campos necesarios para creacion o actualziación de Currency
        /// </summary>
        /// <param name="parameters"></param>
        private static void ValidateBussinessLogic(ValidateCurrencyParams parameters)
        {
            // One ExcecutePolicies call is made per item, in the order the list holds them.
            foreach (Currency CurrencyItem in parameters.Currency)
            {
                ExcecutePolicies(CurrencyItem);
            }
        }

        /// <summary>
        /// Ejecución de las políticas de validación de Currency
        /// </summary>
        /// <param name="toValidate"></param>
        public static void ExcecutePolicies(Currency toValidate)
        {
            if (Guid.TryParse("", out Guid policyId))
            {
                var evaluationResult = ExecutePolicy(toValidate, policyId, "Currency");

                var validationResult = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));
                if (validationResult != null)
                {
                    BaseException baseException = ExceptionFactory.GetExceptionByPolicyId(validationResult.PolicyID);

                    baseException.Code = MethodInfo.GetCurrentMethod().ToString();

                    ManagerException.Throw<CurrencyException>(baseException, JsonSerializer.SerializeObject(toValidate));
                }
            }

        }

        /// <summary>
        /// Valida campos necesarios para creacion o actualziación de Currency
        /// </summary>
        /// <param name="parameters"></param>
        public static void ValidateCreationUpdateFields(ValidateCurrencyParams parameters)
        {
            // The mandatory-field check must precede the business-logic loop, which assumes a
            // present list with no null items.
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }

    }

    /// <summary>
    /// Carries the list to validate. The constructor keeps the reference exactly as passed, and a
    /// null list is then rejected by ValidateMandatoryFields.
    /// </summary>
    public class ValidateCurrencyParams
    {
        public List<Currency> Currency { get; set; }

        public ValidateCurrencyParams(List<Currency> currencyList)
        {
            Currency = currencyList;
        }
    }
}
