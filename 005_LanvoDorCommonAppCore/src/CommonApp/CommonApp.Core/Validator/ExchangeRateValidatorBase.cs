/*
 * Holds the checks shared by the exchange-rate create and update validators.
 * ValidateMandatoryFields checks the ExchangeRates list through the base ValidateList, and
 * ValidateGenerarlBR runs the exchange-rate policies against each rate, raising
 * ExchangeRateException. Policy ids map to exceptions through ExchangeRateExceptionFactory.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Validator
{
    public abstract class ExchangeRateValidatorBase : BaseValidator<ExchangeRate>
    {
        /// <summary>
        /// Se validan los campos obligatorios
        /// </summary>
        /// <param name="parameters">Objetos a validar</param>
        protected void ValidateMandatoryFields(ValidateExchangeRateParams parameters)
        {
            ValidateList(parameters.ExchangeRates, GetPropertyName<ValidateExchangeRateParams>(x => parameters.ExchangeRates));
        }

        protected void ValidateGenerarlBR(ValidateExchangeRateParams parameters)
        {
            // The policy file content is read once and reused for every rate in the loop.
            var policiesFileContent = GetPoliciesFileContent(ExchangeRatePolicyConstants.ExchangeRatePolicies);

            // List.ForEach throws NullReferenceException on a null list; the create and update
            // validators call ValidateMandatoryFields before this.
            parameters.ExchangeRates.ForEach(
                x => ExcecutePolicies
                <ExchangeRateException>(x, policiesFileContent, ExchangeRatePolicyConstants.Alias));
        }

        protected override LanvoDor.Common.ManageException.BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return ExchangeRateExceptionFactory.GetExceptionByPolicyId(policyId);
        }
    }

    /// <summary>
    /// Clase para encapsular los parametros para el proceso de validacion
    /// </summary>
    public class ValidateExchangeRateParams
    {
        public List<ExchangeRate> ExchangeRates { get; set; }

        public ValidateExchangeRateParams(List<ExchangeRate> ExchangeRates)
        {
            this.ExchangeRates = ExchangeRates;
        }
    }
}
