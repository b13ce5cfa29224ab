/*
 * Maps each exchange-rate policy rule Guid to a pre-built ExchangeRateException, so validation
 * code can turn a failed rule id into its error. A static constructor fills one shared dictionary
 * once. Its keys are the rule Guids in ExchangeRatePolicyConstants, and each is paired with the
 * code and message constants of the same name. The static GetExceptionByPolicyId reads that
 * dictionary directly. Instance offers a lazily created singleton, which the lookup itself does
 * not need.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class ExchangeRateExceptionFactory
    {
        /// <summary>
        /// Written only during static construction and read afterwards. Each key must be unique:
        /// Dictionary.Add throws on a duplicate, and a throw here leaves the type unusable with a
        /// TypeInitializationException.
        /// </summary>
        protected static Dictionary<Guid, BaseException> dictionary = new Dictionary<Guid, BaseException>();

        private static object syncRoot = new object();
        /// <summary>
        /// volatile so a thread that sees a non-null reference also sees a fully constructed object
        /// under the double-checked lock below.
        /// </summary>
        private static volatile ExchangeRateExceptionFactory instance = null;

        public static ExchangeRateExceptionFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check inside the lock stops two threads that both passed the
                        // first check from each creating an instance.
                        if (instance == null)
                            instance = new ExchangeRateExceptionFactory();
                    }
                }
                return instance;
            }
        }

        static ExchangeRateExceptionFactory()
        {

            dictionary.Add(ExchangeRatePolicyConstants.ID.IDRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_ID, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_ID, null));
            dictionary.Add(ExchangeRatePolicyConstants.Company.CompanyRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_COMPANY, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_COMPANY, null));
            dictionary.Add(ExchangeRatePolicyConstants.InstanceID.InstanceIDRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_INSTANCE, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_INSTANCE, null));
            dictionary.Add(ExchangeRatePolicyConstants.User.UserRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_USER, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_USER, null));
            dictionary.Add(ExchangeRatePolicyConstants.BaseCurrencyEntityID.BaseCurrencyEntityIDRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_BASE_CURRENCY_ENTITY_ID, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_BASE_CURRENCY_ENTITY_ID, null));
            dictionary.Add(ExchangeRatePolicyConstants.CurrencyEntityID.CurrencyEntityIDRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_CURRENCY_ENTITY_ID, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_CURRENCY_ENTITY_ID, null));
            dictionary.Add(ExchangeRatePolicyConstants.CreationDate.CreationDateRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_CREATION_DATE, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_CREATION_DATE, null));
            dictionary.Add(ExchangeRatePolicyConstants.Date.DateRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_DATE, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_DATE, null));
            dictionary.Add(ExchangeRatePolicyConstants.Rate.RateRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_RATE, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_RATE, null));
            dictionary.Add(ExchangeRatePolicyConstants.Type.TypeRN, new ExchangeRateException(ExchangeRateExceptionConstants.CODE_ERROR_EXCHANGE_RATE_TYPE, "", ExchangeRateExceptionConstants.MSG_ERROR_EXCHANGE_RATE_TYPE, null));


        }

        public static BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            BaseException exception;
            // TryGetValue leaves exception null for an unknown id, so callers get null rather than
            // a KeyNotFoundException. A known id returns the same shared instance on every call.
            dictionary.TryGetValue(PolicyId, out exception);
            return exception;
        }

    }
}
