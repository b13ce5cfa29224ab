/*
 * Carries a ThirdPartyBankAccount list to validation. The constructor stores the reference it is
 * given, including null.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class ValidateThirdPartyBankAccountParams
    {
        public List<ThirdPartyBankAccount> ThirdPartyBankAccount { get; set; }

        public ValidateThirdPartyBankAccountParams(List<ThirdPartyBankAccount> thirdpartybankaccountList)
        {
            ThirdPartyBankAccount = thirdpartybankaccountList;
        }
    }
}
