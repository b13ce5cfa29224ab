/*
 * Shared validation for custom currency configurations, built on
 * BaseValidator<CurrencyCustomConfiguration>. Per-item hooks run two policy sets in turn and map a
 * failing policy ID to an exception through two factories. Afterwards they normalize null text
 * fields. Batch checks compare the configurations' currency IDs with known currencies and group
 * them by a four-part key to find repeats. Both batch checks report failure through
 * BuildException, which attaches the offending data as JSON. KeyConfigurationObject supplies the
 * value equality that the grouping needs.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonApp.Currency.Validator
{
    public abstract class CurrencyCustomConfigurationValidator : BaseValidator<CurrencyCustomConfiguration>
    {
        public CurrencyCustomConfigurationValidator()
        {
        }

        /// <summary>
        /// Replaces null Symbol, SingularName, PluralName and AmountDescription with empty strings,
        /// so later consumers of a validated item never see null in these four fields.
        /// </summary>
        protected override void AfterValidateData(CurrencyCustomConfiguration data)
        {
            data.user = data.user;

            data.Symbol = data.Symbol == null ? "" : data.Symbol;
            data.SingularName = data.SingularName == null ? "" : data.SingularName;
            data.PluralName = data.PluralName == null ? "" : data.PluralName;
            data.AmountDescription = data.AmountDescription == null ? "" : data.AmountDescription;
        }

        /// <summary>
        /// Policy IDs come from two policy sets, so the generic currency-config factory is tried
        /// first. When it returns null, the custom-config factory is consulted and its result is
        /// returned as is.
        /// </summary>
        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            BaseException exception = CurrencyConfigExceptionFactory.GetExceptionByPolicyId(policyId);

            if (exception == null)
            {
                return CustomCurrencyConfigExceptionFactory.GetExceptionByPolicyId(policyId);
            }

            return exception;
        }

        /// <summary>
        /// The generic currency configuration policies run before the custom ones. Each set is
        /// loaded from its own policy file and executed with its own alias and exception type.
        /// </summary>
        protected override void ValidateRequiredData(CurrencyCustomConfiguration data)
        {
            var strPolicies = GetPoliciesFileContent(CurrencyConfigPolicyConstants.CurrencyConfigurationPolicies);
            this.ExcecutePolicies<CurrencyConfigurationException>(data, strPolicies, CurrencyConfigPolicyConstants.Alias);

            strPolicies = GetPoliciesFileContent(CustomCurrencyConfigPolicyConstants.CustomCurrencyConfigPolicies);
            this.ExcecutePolicies<CurrencyCustomConfigurationException>(data, strPolicies, CustomCurrencyConfigPolicyConstants.Alias);
        }

        protected void ValidateCurrency(List<CurrencyCustomConfiguration> toEvaluate, List<CurrencyEntity> currencies)
        {
            // Except yields the distinct configuration currency IDs absent from the known
            // currencies. Example: configurations referencing A, B, B with known currency A give
            // the single-item list [B].
            var configurationIds = toEvaluate.Select(x => x.CurrencyEntityID).Except(currencies.Select(x => x.ID)).ToList();

            if (configurationIds.Any())
            {
                BuildException(
                    CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_CURRENCY_ID_NOT_FOUND,
                    string.Format(CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_CURRENCY_ID_NOT_FOUND, GetFormatedGuid(configurationIds)), toEvaluate);
            }
        }

        protected void ValidateUniqueCurrencyInList(List<CurrencyCustomConfiguration> parameters)
        {
            // The grouping relies on KeyConfigurationObject's Equals and GetHashCode. Two
            // configurations with identical company, ServiceID, InstanceID and CurrencyEntityID
            // form one group of two, and that key is reported once.
            var duplicated = parameters.GroupBy(x => new KeyConfigurationObject(x.company, x.ServiceID, x.InstanceID, x.CurrencyEntityID)).Where(g => g.Count() > 1).Select(y => y.Key).ToList();

            if (duplicated.Any())
            {
                BuildException(CustomCurrencyConfigurationExceptionConstants.ERROR_CODE_CONFIGURATION_CURRENCY_DUPLICATED_ENTRIES,
                    string.Format(CustomCurrencyConfigurationExceptionConstants.MSG_ERROR_CONFIGURATION_CURRENCY_DUPLICATED_ENTRIES, JsonSerializer.SerializeObject(duplicated)),
                    parameters);
            }
        }


        /// <summary>
        /// Wraps the error code and message in a CurrencyCustomConfigurationException with no inner
        /// exception. It is handed to ManagerException.Throw together with the JSON of the whole
        /// input list, not just the offending entries.
        /// </summary>
        protected void BuildException<T>(int errorCode, string message, T data)
        {
            BaseException Exc = new CurrencyCustomConfigurationException(errorCode, "", message, (Exception)null);

            ManagerException.Throw<CurrencyCustomConfigurationException>(Exc, JsonSerializer.SerializeObject(data));
        }
    }

    /// <summary>
    /// Composite key for duplicate detection. Without the Equals and GetHashCode overrides, GroupBy
    /// would compare by reference, and every configuration would land in its own group.
    /// </summary>
    public class KeyConfigurationObject
    {
        public Guid CompanyId { get; set; }
        public Guid ServiceId { get; set; }
        public Guid InstanceId { get; set; }
        public Guid CurrencyId { get; set; }

        public KeyConfigurationObject() { }

        public KeyConfigurationObject(Guid companyId, Guid serviceId, Guid instanceId, Guid currencyId)
        {
            CompanyId = companyId;
            ServiceId = serviceId;
            CurrencyId = currencyId;
            InstanceId = instanceId;
        }

        public override bool Equals(object obj)
        {
            return obj is KeyConfigurationObject key &&
                   CompanyId.Equals(key.CompanyId) &&
                   ServiceId.Equals(key.ServiceId) &&
                   InstanceId.Equals(key.InstanceId) &&
                   CurrencyId.Equals(key.CurrencyId);
        }

        /// <summary>
        /// InstanceId is left out of the hash, which stays consistent with Equals. Keys differing
        /// only by instance share a hash code, and Equals still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return CompanyId.GetHashCode() ^ ServiceId.GetHashCode() ^ CurrencyId.GetHashCode();
        }
    }
}
