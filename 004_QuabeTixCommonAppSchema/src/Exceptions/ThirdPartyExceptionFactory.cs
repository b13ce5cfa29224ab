/*
 * Resolves a third-party policy identifier to the ThirdPartyException that reports its failure.
 * The static constructor registers seven entries, keyed by the RN Guids nested in
 * ThirdPartyPolicyConstant and built from the matching codes and messages in
 * ThirdPartyExceptionConstant. After that, GetExceptionByPolicyId only reads the dictionary.
 */
using QuabeTix.CommonApp.Constants;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Schema.Exceptions
{
    public class ThirdPartyExceptionFactory
    {
        static Dictionary<Guid, ThirdPartyException> dictionary;

        static ThirdPartyExceptionFactory()
        {
            dictionary = new Dictionary<Guid, ThirdPartyException>();

            // The keys come from separate nested classes. If two of them held the same Guid, Add
            // would throw and the type would fail to initialize.
            dictionary.Add(ThirdPartyPolicyConstant.ID.IDRN, new ThirdPartyException(ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_ID, "", ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_ID, null));
            dictionary.Add(ThirdPartyPolicyConstant.Code.CodeRN, new ThirdPartyException(ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_CODE, "", ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_CODE, null));
            dictionary.Add(ThirdPartyPolicyConstant.RFC.RfcRN, new ThirdPartyException(ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_RFC, "", ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_RFC, null));
            dictionary.Add(ThirdPartyPolicyConstant.Name.NameRN, new ThirdPartyException(ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_NAME, "", ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_NAME, null));
            dictionary.Add(ThirdPartyPolicyConstant.Company.CompanyRN, new ThirdPartyException(ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_COMPANY, "", ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_COMPANY, null));
            dictionary.Add(ThirdPartyPolicyConstant.InstanceID.InstanceIDRN, new ThirdPartyException(ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_INSTANCE, "", ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_INSTANCE, null));
            dictionary.Add(ThirdPartyPolicyConstant.User.UserRN, new ThirdPartyException(ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_USER, "", ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_USER, null));
        }

        public static ThirdPartyException GetExceptionByPolicyId(Guid PolicyId)
        {
            ThirdPartyException value;
            // An id outside the seven registered keys yields null; a found entry is the single
            // shared instance created in the constructor.
            dictionary.TryGetValue(PolicyId, out value);
            return value;
        }

    }
}
