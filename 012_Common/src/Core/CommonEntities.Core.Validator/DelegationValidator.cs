/*
 * Validates a list of Delegation entities for creation or update. ValidateCreationUpdateFields
 * first runs the list check, then passes each item to ExcecutePolicies. ExcecutePolicies runs the
 * policy engine only when a policy id parses. It then throws a DelegationException built from the
 * first policy whose result reads true, with the entity serialized as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;
using System.Reflection;

namespace QuabeTix.CommonEntities.Validator
{
    public class DelegationValidator : BaseValidator
    {
        #region Private Methods
        private static void ValidateMandatoryFields(ValidateDelegationParams parameters)
        {
            // The list check comes first, so an exception here stops validation before any policy
            // runs on the items.
            ValidateList<Delegation, DelegationException>(parameters.Delegation, GetPropertyName<ValidateDelegationParams>(x => x.Delegation));
        }

        private static void ValidateBussinessLogic(ValidateDelegationParams parameters)
        {
            foreach (var item in parameters.Delegation)
            {
                // Items are handled in list order, and the first exception thrown stops the rest.
                ExcecutePolicies(item);
            }
        } 
        #endregion

        public static void ExcecutePolicies(Delegation toValidate)
        {
            Guid PolicyID;
            //Políticas inexistentes
            if (Guid.TryParse("", out PolicyID))
            {
                var policyResult = ExecutePolicy(toValidate, PolicyID, "Delegation");
                var policyToApply = policyResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (policyToApply != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(policyToApply.PolicyID);
                    // Code is replaced with the method signature from reflection. For known ids
                    // ExceptionFactory returns its stored instance, so this change stays on that
                    // shared object.
                    exception.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<DelegationException>(exception, JsonSerializer.SerializeObject<Delegation>(toValidate));
                }
            }
        }

        #region Public Methods
        /// <summary>
        /// Valida que los campos obligatorós sean diferentes de vacios o nulos.
        /// </summary>
        /// <param name="parameters">Parámetros para validar reglas de negocio</param>
        public static void ValidateCreationUpdateFields(ValidateDelegationParams parameters)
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
    public class ValidateDelegationParams
    {
        public ValidateDelegationParams(List<Delegation> delegationList)
        {
            Delegation = delegationList;
        }

        public List<Delegation> Delegation { get;  set; }
    }
}
