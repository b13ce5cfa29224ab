using System.Collections.Generic;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Validator for a list of Culture. Neither the mandatory-field step nor the policy step checks
    /// anything.
    /// </summary>
    public class CultureValidator : BaseValidator
    {
        /// <summary>
        /// Valida campos mandantorios de un Culture
        /// </summary>
        /// <param name="parameters"></param>
        private static void ValidateMandatoryFields(ValidateCultureParams parameters)
        {
        }

        /// <summary>
        /// Valida los campos necesarios para creacion o actualziación de Culture
        /// </summary>
        /// <param name="parameters"></param>
        private static void ValidateBussinessLogic(ValidateCultureParams parameters)
        {
            // No list check runs beforehand, so a null Culture list throws NullReferenceException
            // at this loop.
            foreach (Culture CultureItem in parameters.Culture)
            {
                ExcecutePolicies(CultureItem);
            }
        }

        /// <summary>
        /// Ejecución de las políticas de validación de Culture
        /// </summary>
        /// <param name="toValidate"></param>
        public static void ExcecutePolicies(Culture toValidate)
        {
        }

        /// <summary>
        /// Valida campos necesarios para creacion o actualziación de Culture
        /// </summary>
        /// <param name="parameters"></param>
        public static void ValidateCreationUpdateFields(ValidateCultureParams parameters)
        {
            // The order matches the other validators: mandatory fields first, then the per-item
            // policies.
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }

    }

    public class ValidateCultureParams
    {
        public List<Culture> Culture { get; set; }

        public ValidateCultureParams(List<Culture> cultureList)
        {
            Culture = cultureList;
        }
    }
}
