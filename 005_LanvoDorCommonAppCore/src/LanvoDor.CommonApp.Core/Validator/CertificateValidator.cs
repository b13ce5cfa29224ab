namespace QuabeTix.CommonApp.Validator
{
    using LanvoDor.Common.ManageException;
    using Schema;

    public partial class CertificateValidator<T> : BaseValidator<T> where T : BaseCertificate
    {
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
