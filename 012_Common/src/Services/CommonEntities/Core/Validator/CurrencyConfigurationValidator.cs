/*
 * Fits CurrencyConfiguration into DataBaseValidator. Policies come from the embedded file for
 * CurrencyConfigurationPolicies, run under CurrencyConfigPolicyConstants.Alias with
 * CurrencyConfigurationException as the exception type. A failing policy ID is mapped to an
 * exception through CurrencyConfigExceptionFactory, and AfterValidateData turns null text fields
 * into empty strings.
 */
using System;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    public class CurrencyConfigurationValidator: DataBaseValidator<CurrencyConfiguration>
    {
        protected override void AfterValidateData(CurrencyConfiguration data)
        {
            // Replaces null in Symbol, SingularName, PluralName and AmountDescription with an
            // empty string and keeps other values as they are. For example, a null Symbol becomes
            // "" while "$" stays "$".
            data.Symbol = data.Symbol == null ? "" : data.Symbol;
            data.SingularName = data.SingularName == null ? "" : data.SingularName;
            data.PluralName = data.PluralName == null ? "" : data.PluralName;
            data.AmountDescription = data.AmountDescription == null ? "" : data.AmountDescription;

        }

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return CurrencyConfigExceptionFactory.GetExceptionByPolicyId(policyId);
        }

        protected override void ValidateRequiredData(CurrencyConfiguration currencyData)
        {
            var policyContent = GetPoliciesFileContent(CurrencyConfigPolicyConstants.CurrencyConfigurationPolicies);
            base.ExcecutePolicies<CurrencyConfigurationException>(currencyData, policyContent, CurrencyConfigPolicyConstants.Alias);
        }
    }
}
