/*
 * Maps policy identifiers to prebuilt exceptions, so a failed policy check becomes an error with a
 * fixed code and message. The static constructor fills one shared dictionary with nine entries.
 * Each is keyed by a PoliciesConstants Guid and holds a SnapshotException built from the matching
 * ExceptionsConstants code and message. GetExceptionByPolicyId only reads that dictionary and
 * returns null for any id that is not registered.
 */
using QuabeTix.CommonApp.Constants;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Schema.Exceptions
{
    public class ExceptionFactory
    {
        /// <summary>
        /// Private and filled only by the static constructor, which the runtime runs once before
        /// first use; every later access is a read.
        /// </summary>
        static Dictionary<Guid, LanvoDor.Common.ManageException.BaseException> dictionary;

        static ExceptionFactory()
        {
            dictionary = new Dictionary<Guid, LanvoDor.Common.ManageException.BaseException>();

            // Each exception is created once here, so every lookup for the same policy returns
            // this same instance. Dictionary.Add throws on a repeated key, which would make the
            // type fail to initialize.
            dictionary.Add(PoliciesConstants.PolicyTransactionId, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_TRANSACTION_ID, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_TRANSACTION_ID, null));
            dictionary.Add(PoliciesConstants.PolicyUser, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_USER, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_USER, null));
            dictionary.Add(PoliciesConstants.PolicyServiceId, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_SERVICE_ID, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_SERVICE_ID, null));
            dictionary.Add(PoliciesConstants.PolicyCompany, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_COMPANY, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_COMPANY, null));
            dictionary.Add(PoliciesConstants.PolicyInstanceId, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_INSTANCE_ID, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_INSTANCE_ID, null));
            dictionary.Add(PoliciesConstants.PolicyAfterObjectId, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_AFTER_OBJECT_ID, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_AFTER_OBJECT_ID, null));
            dictionary.Add(PoliciesConstants.PolicyObjectId, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_OBJECT_ID, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_OBJECT_ID, null));
            dictionary.Add(PoliciesConstants.PolicyDescription, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_DESCRIPTION, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_DESCRIPTION, null));
            dictionary.Add(PoliciesConstants.PolicyDocument, new SnapshotException(CommonApp.Constants.ExceptionsConstants.ERROR_CODE_DOCUMENT, "", CommonApp.Constants.ExceptionsConstants.MSG_ERROR_DOCUMENT, null));
        }

        public static LanvoDor.Common.ManageException.BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            LanvoDor.Common.ManageException.BaseException value;
            // TryGetValue leaves value at its default, null, when the id is missing (for example
            // PoliciesConstants.PolicyType), so callers must check for null.
            dictionary.TryGetValue(PolicyId, out value);
            return value;
        }
    }
}
