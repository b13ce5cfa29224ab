using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.Security.Policy.Schema;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Validates TaxRate lists: the list check runs first, then the policies for each item in list
    /// order.
    /// </summary>
    public class TaxRateValidator : BaseValidator
    {
        #region Private Methods
        private static void ValidateMandatoryFields(ValidateTaxRateParams parameters)
        {
            // TaxRateException is the type argument, so a failed list check is reported as that
            // type.
            ValidateList<TaxRate, TaxRateException>(parameters.TaxRate, GetPropertyName<ValidateTaxRateParams>(x => x.TaxRate));
        }

        private static void ValidateBussinessLogic(ValidateTaxRateParams parameters)
        {
            foreach (var item in parameters.TaxRate)
            {
                // If this throws for an item, the remaining items are not evaluated.
                ExcecutePolicies(item);
            }
        }
        #endregion

        public static void ExcecutePolicies(TaxRate toValidate)
        {
            Guid PolicyID;
            //Políticas inexistentes
            if (Guid.TryParse("", out PolicyID))
            {
                var policyResult = ExecutePolicy(toValidate, PolicyID, "TaxRate");
                var policyToApply = policyResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (policyToApply != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(policyToApply.PolicyID);
                    exception.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<TaxRateException>(exception, JsonSerializer.SerializeObject<TaxRate>(toValidate));

                }
            }
        }

        #region Public Methods
        /// <summary>
        /// Valida que los campos obligatorós sean diferentes de vacios o nulos.
        /// </summary>
        /// <param name="parameters">Parámetros para validar reglas de negocio</param>
        public static void ValidateCreationUpdateFields(ValidateTaxRateParams parameters)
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
    public class ValidateTaxRateParams
    {
        public ValidateTaxRateParams(List<TaxRate> TaxRateList)
        {
            // Keeps the caller's list reference, with no copy and no null check. Changes made to
            // the list after construction are seen by validation.
            TaxRate = TaxRateList;
        }

        public List<TaxRate> TaxRate { get; set; }
    }

}
