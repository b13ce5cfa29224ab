/*
 * Validator for any BaseCertificate subtype. Policy Guids map to exceptions through the shared
 * schema ExceptionFactory, and ValidateCreationUpdateFields runs the mandatory-field step and then
 * the business-logic step.
 */
namespace QuabeTix.CommonApp.Validator
{
    using LanvoDor.Common.ManageException;
    using Schema;

    public partial class CertificateValidator<T> : BaseValidator<T> where T : BaseCertificate
    {
        /// <summary>
        /// Delegates straight to the shared schema factory, with no per-entity mapping.
        /// </summary>
        protected override BaseException GetExceptionFromPolicyId(System.Guid policyId)
        {
            return QuabeTix.CommonApp.Schema.Exceptions.ExceptionFactory.GetExceptionByPolicyId(policyId);
        }

        private static void ValidateMandatoryFields(ValidateCertificateParams<T> parameters)
        {
        }

        private static void ValidateBussinessLogic(ValidateCertificateParams<T> parameters)
        {
        }

        public static void ValidateCreationUpdateFields(ValidateCertificateParams<T> parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }
    }
}
