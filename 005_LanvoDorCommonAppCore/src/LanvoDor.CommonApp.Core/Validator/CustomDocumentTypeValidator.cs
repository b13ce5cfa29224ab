/*
 * Validator for CustomDocumentTypeBase subtypes. Policy Guids map to exceptions through the shared
 * schema ExceptionFactory, and ValidateCreationUpdateFields calls only the mandatory-field step,
 * with no business-policy step.
 */
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    using LanvoDor.Common.Library.Public;

    public partial class CustomDocumentTypeValidator<T> : BaseValidator<T> where T : CustomDocumentTypeBase
    {
        /// <summary>
        /// Delegates straight to the shared schema factory.
        /// </summary>
        protected override BaseException GetExceptionFromPolicyId(System.Guid policyId)
        {
            return QuabeTix.CommonApp.Schema.Exceptions.ExceptionFactory.GetExceptionByPolicyId(policyId);
        }

        private static void ValidateMandatoryFields(ValidateCustomDocumentTypeParams<T> parameters)
        {
        }

        public static void ValidateCreationUpdateFields(ValidateCustomDocumentTypeParams<T> parameters)
        {
            ValidateMandatoryFields(parameters);
        }
    }
}
