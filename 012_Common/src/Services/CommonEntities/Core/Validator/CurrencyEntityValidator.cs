/*
 * Fits CurrencyEntity into DataBaseValidator by evaluating the embedded CurrencyPolicies file
 * under CurrencyPolicyConstants.Alias. Failing policy IDs are mapped to exceptions through
 * CurrencyExceptionFactory, and AfterValidateData uppercases the currency code.
 */
using System;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    public class CurrencyEntityValidator: DataBaseValidator<CurrencyEntity>
    {
        protected override void AfterValidateData(CurrencyEntity data)
        {
            // Code must be non-null here. ToUpper uses the current culture, so "usd" becomes
            // "USD".
            data.Code = data.Code.ToUpper();
        }
        protected override void ValidateRequiredData(CurrencyEntity data)
        {
            var policyContent = this.GetPoliciesFileContent(CurrencyPolicyConstants.CurrencyPolicies);
            this.ExcecutePolicies<CurrencyEntityException>(data, policyContent, CurrencyPolicyConstants.Alias);
        }

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return CurrencyExceptionFactory.GetExceptionByPolicyId(policyId);
        }
    }
}
