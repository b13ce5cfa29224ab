/*
 * Generic validator for CustomerBase types that performs no checks: ValidateCreationUpdateFields
 * has an empty body, and GetExceptionFromPolicyId throws NotSupportedException, so policy IDs are
 * never mapped here.
 */
using System;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Core.Validator;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    public class CustomerValidator<T> : BaseValidator<T> where T : CustomerBase
    {
        #region . Public Methods
        public static void ValidateCreationUpdateFields(
            ValidateCustomerParams<T> parameters)
        {
        }


        #endregion

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            throw new NotSupportedException();
        }


    }
}
