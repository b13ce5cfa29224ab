/*
 * Fits account catalog data into DataBaseValidator by overriding three members.
 * ValidateRequiredData loads the embedded policy file keyed by AccountCatalogPolicies and runs it
 * under the catalog alias, with AccountingAccountCatalogException as the exception type.
 * GetExceptionFromPolicyId maps a policy ID to its exception through
 * AccountCatalogExceptionFactory. AfterValidateData leaves the data unchanged.
 */
using System;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    public class AccountCatalogValidator : DataBaseValidator<AccountingAccountCatalog>
    {
        protected override void AfterValidateData(AccountingAccountCatalog data)
        {
        }

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return AccountCatalogExceptionFactory.GetExceptionByPolicyId(policyId);
        }

        protected override void ValidateRequiredData(AccountingAccountCatalog data)
        {
            var policyContent = GetPoliciesFileContent(AccountingAccountCatalogPolicyConstants.AccountCatalogPolicies);
            base.ExcecutePolicies<AccountingAccountCatalogException>(data, policyContent, AccountingAccountCatalogPolicyConstants.Alias);
        }
    }
}
