/*
 * Validates a list of FiscalProductService entities for creation or update.
 * ValidateCreationUpdateFields checks the list first and then sends each item through
 * ExcecutePolicies. When a policy id parses, ExcecutePolicies runs the policy engine under the
 * alias "FiscalProductService". It then throws a FiscalProductServiceException from the first
 * policy result that reads true, carrying the entity as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonEntities.Validator
{
    public class FiscalProductServiceValidator : BaseValidator
    {
        #region Private Methods
        private static void ValidateMandatoryFields(ValidateFiscalProductServiceParams parameters)
        {
            // The list check must precede the loop, so nothing is evaluated against policies when
            // the list itself is rejected.
            ValidateList<FiscalProductService, FiscalProductServiceException>(parameters.FiscalProductService, GetPropertyName<ValidateFiscalProductServiceParams>(x => x.FiscalProductService));
        }

        private static void ValidateBussinessLogic(ValidateFiscalProductServiceParams parameters)
        {
            foreach (var item in parameters.FiscalProductService)
            {
                // The first item that raises an exception stops evaluation of the items after it.
                ExcecutePolicies(item);
            }
        }
        #endregion

        public static void ExcecutePolicies(FiscalProductService toValidate)
        {
            Guid PolicyID;
            //Políticas inexistentes
            if (Guid.TryParse("", out PolicyID))
            {
                var policyResult = ExecutePolicy(toValidate, PolicyID, "FiscalProductService");
                // Each result's text goes through bool.Parse. The first that reads true is chosen,
                // and non-boolean text throws FormatException.
                var policyToApply = policyResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (policyToApply != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(policyToApply.PolicyID);
                    exception.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<FiscalProductServiceException>(exception, JsonSerializer.SerializeObject<FiscalProductService>(toValidate));

                }
            }
        }

        #region Public Methods
        /// <summary>
        /// Valida que los campos obligatorós sean diferentes de vacios o nulos.
        /// </summary>
        /// <param name="parameters">Parámetros para validar reglas de negocio</param>
        public static void ValidateCreationUpdateFields(ValidateFiscalProductServiceParams parameters)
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
    public class ValidateFiscalProductServiceParams
    {
        public ValidateFiscalProductServiceParams(List<FiscalProductService> FiscalProductServiceList)
        {
            // The list is stored exactly as given. It is neither copied nor checked for null here.
            FiscalProductService = FiscalProductServiceList;
        }

        public List<FiscalProductService> FiscalProductService { get; set; }
    }

}
