using System.Collections.Generic;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.Security.Policy.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Validates NIFLevel lists: the list check runs first, then each item in list order.
    /// </summary>
    public class NIFLevelValidator : BaseValidator
    {
        #region Private Methods
        private static void ValidateMandatoryFields(ValidateNIFLevelParams parameters)
        {
            // Uses the ValidateList overload that takes no exception type argument.
            ValidateList(parameters.NIFLevel, GetPropertyName<ValidateNIFLevelParams>(x => x.NIFLevel));
        }

        private static void ValidateBussinessLogic(ValidateNIFLevelParams parameters)
        {
            foreach (var item in parameters.NIFLevel)
            {
                // Items are visited in list order.
                ExcecutePolicies(item);
            }
        }
        #endregion

        public static void ExcecutePolicies(NIFLevel toValidate)
        {
        }

        #region Public Methods
        /// <summary>
        /// Valida que los campos obligatorós sean diferentes de vacios o nulos.
        /// </summary>
        /// <param name="parameters">Parámetros para validar reglas de negocio</param>
        public static void ValidateCreationUpdateFields(ValidateNIFLevelParams parameters)
        {

            //Validación de campos obligatorios.
            ValidateMandatoryFields(parameters);

            //Validación de reglas de negocio
            ValidateBussinessLogic(parameters);
        }
        #endregion
    }

    /// <summary>
    /// Clase que sirve como como contenedor de parámetros para validar las reglas de negocio.
    /// </summary>
    public class ValidateNIFLevelParams
    {
        public ValidateNIFLevelParams(List<NIFLevel> niflevelList)
        {
            // Keeps the caller's list reference, with no copy and no null check.
            NIFLevel = niflevelList;
        }

        public List<NIFLevel> NIFLevel { get; set; }
    }
}
