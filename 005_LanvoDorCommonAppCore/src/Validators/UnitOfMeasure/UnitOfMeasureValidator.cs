/*
 * Generic validator for types derived from UnitOfMeasureBase. ValidateCreationUpdateFields
 * delegates to ValidateMandatoryFields, whose body performs no checks, so no input is rejected
 * here. Exceptions for policy IDs come from the shared ExceptionFactory.
 */
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class UnitOfMeasureValidator<T> : BaseValidator<T> where T : UnitOfMeasureBase
    {
        /// <summary>
        /// Uses the general ExceptionFactory, not a factory specific to the type, to turn a policy
        /// ID into the exception to throw.
        /// </summary>
        protected override BaseException GetExceptionFromPolicyId(System.Guid policyId)
        {
            return QuabeTix.CommonApp.Schema.Exceptions.ExceptionFactory.GetExceptionByPolicyId(policyId);
        }

        #region Private methods
        private static void ValidateMandatoryFields(ValidateUnitOfMeasureParams<T> parameters)
        {
        }
        #endregion Private methods
        #region Public Methods

        public static void ValidateCreationUpdateFields(ValidateUnitOfMeasureParams<T> parameters)
        {
            ValidateMandatoryFields(parameters);
        }
        #endregion Public Methods
    }

    public class ValidateUnitOfMeasureParams<T>
    {
        #region Constructors

        public ValidateUnitOfMeasureParams(List<T> objectsToEvaluate)
        {
        }

        #endregion Constructors
    }
}
