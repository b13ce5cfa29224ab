using System.Collections.Generic;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.Security.Policy.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Validates NIFCatalog lists: the list check runs first, then each item in list order.
    /// </summary>
    public class NIFCatalogValidator : BaseValidator
    {
        #region Private Methods
        private static void ValidateMandatoryFields(ValidateNIFCatalogParams parameters)
        {
            // Uses the ValidateList overload that takes no exception type argument.
            ValidateList(parameters.NIFCatalog, GetPropertyName<ValidateNIFCatalogParams>(x => x.NIFCatalog));
        }

        private static void ValidateBussinessLogic(ValidateNIFCatalogParams parameters)
        {
            foreach (var item in parameters.NIFCatalog)
            {
                // Items are visited in list order.
                ExcecutePolicies(item);
            }
        }
        #endregion

        public static void ExcecutePolicies(NIFCatalog toValidate)
        {
        }

        #region Public Methods
        /// <summary>
        /// Valida que los campos obligatorós sean diferentes de vacios o nulos.
        /// </summary>
        /// <param name="parameters">Parámetros para validar reglas de negocio</param>
        public static void ValidateCreationUpdateFields(ValidateNIFCatalogParams parameters)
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
    public class ValidateNIFCatalogParams
    {
        public ValidateNIFCatalogParams(List<NIFCatalog> nifcatalogList)
        {
            // Keeps the caller's list reference, with no copy and no null check.
            NIFCatalog = nifcatalogList;
        }

        public List<NIFCatalog> NIFCatalog { get; set; }
    }
}
