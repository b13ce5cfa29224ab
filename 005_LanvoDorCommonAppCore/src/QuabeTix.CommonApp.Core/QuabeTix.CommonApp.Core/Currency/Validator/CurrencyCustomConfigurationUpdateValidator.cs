/*
 * Validates a batch of custom currency configurations for update, using the same three checks in
 * the same order as the create validator. Those are the inherited business rules, currency ID
 * existence against the supplied currencies, and key uniqueness within the batch.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonApp.Currency.Validator
{
    public class CurrencyCustomConfigurationUpdateValidator : CurrencyCustomConfigurationValidator
    {
        public CurrencyCustomConfigurationUpdateValidator()
        {
        }

        public void Validate(CurrencyCustomConfigValidatorUpdateParams parameters)
        {
            ValidateBussinessRules(parameters.CurrencyConfigurations);
            ValidateCurrency(parameters.CurrencyConfigurations, parameters.ActualCurrencies);
            ValidateUniqueCurrencyInList(parameters.CurrencyConfigurations);
        }
    }
}
