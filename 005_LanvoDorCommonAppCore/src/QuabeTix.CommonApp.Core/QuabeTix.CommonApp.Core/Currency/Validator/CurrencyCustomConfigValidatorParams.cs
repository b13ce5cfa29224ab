/*
 * Input bundles for the create and update currency configuration validators. Each pairs the custom
 * configurations to check with the currency entities they may reference. The two shapes are
 * identical, so either validator is fed the same data.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Currency.Validator
{
    public class CurrencyCustomConfigValidatorCreateParams
    {
        public List<CurrencyCustomConfiguration> CurrencyConfigurations { get; set; }
        public List<CurrencyEntity> ActualCurrencies { get; set; }
    }

    public class CurrencyCustomConfigValidatorUpdateParams
    {
        public List<CurrencyCustomConfiguration> CurrencyConfigurations { get; set; }
        public List<CurrencyEntity> ActualCurrencies { get; set; }
    }
}
