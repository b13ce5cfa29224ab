/*
 * Maps currency configuration policy Guids to prepared CurrencyConfigurationException instances.
 * The static constructor fills a shared dictionary once, before the class is first used, with nine
 * entries. Each entry pairs a constant from CurrencyConfigPolicyConstants with an error code and
 * message from ExceptionConstants. GetExceptionByPolicyId then only looks entries up, so the set
 * of known policies is fixed when the type loads.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    public class CurrencyConfigExceptionFactory
    {
        /// <summary>
        /// Written only by the static constructor and only read after that.
        /// </summary>
        private static Dictionary<Guid, BaseException> dictionary;

        static CurrencyConfigExceptionFactory()
        {
            // Add rejects a repeated key with ArgumentException. Two policy constants with the
            // same Guid therefore make the type initializer fail, and every later access throws
            // TypeInitializationException.
            dictionary = new Dictionary<Guid, BaseException>();
            // The code string is empty and the inner exception is null. Each entry is told apart
            // by its numeric code and message.
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencySymbol.SymbolLength, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_SYMBOL_LENGTH, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_SYMBOL_LENGTH, null));
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencyPresicion.PresicionRange, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_PRESICION_RANGE, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_PRESICION_RANGE, null));
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencyExchangePresicion.ExchangePresicionRange, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_EXCHANGEP_RESICION_RANGE, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_EXCHANGE_PRESICION_RANGE, null));
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencySymbolPosition.SymbolPositionRange, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_SYMBOL_POSITION_RANGE, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_SYMBOL_POSITION_RANGE, null));
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencySingularName.SingularNameLength, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_SINGULAR_NAME_LENGTH, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_SINGULAR_NAME_LENGTH, null));
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencyPluralName.PluralNameLength, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_PLURAL_NAME_LENGTH, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_PLURAL_NAME_LENGTH, null));
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencyAmountDescription.AmountDescriptionLength, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_AMOUNT_DESCRIPTION_LENGTH, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_AMOUNT_DESCRIPTION_LENGTH, null));
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencyID.CurrencyIdEmpty, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_CURRENCY_ID_EMPTY, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_CURRENCY_ID_EMPTY, null));
            dictionary.Add(CurrencyConfigPolicyConstants.CurrencyCreationDate.CreationDateEmpty, new CurrencyConfigurationException(ExceptionConstants.ERROR_CODE_CONFIGURATION_CREATION_DATE_EMPTY, "", ExceptionConstants.MSG_ERROR_CONFIGURATION_CREATION_DATE_EMPTY, null));

        }

        /// <summary>
        /// Returns the stored object itself, which all callers share. An unknown Guid yields null,
        /// because TryGetValue leaves the out value at its default.
        /// </summary>
        public static BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            BaseException exception;
            dictionary.TryGetValue(PolicyId, out exception);
            return exception;
        }
    }
}
