using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Validates State lists: the list check runs first, then the policies for each item in list
    /// order.
    /// </summary>
    public class StateValidator : BaseValidator
    {
        #region Private Methods
        private static void ValidateMandatoryFields(ValidateStateParams parameters)
        {
            // StateException is the type argument, so a failed list check is reported as that
            // type.
            ValidateList<State, StateException>(parameters.State, GetPropertyName<ValidateStateParams>(x => x.State));
        }

        private static void ValidateBussinessLogic(ValidateStateParams parameters)
        {
            foreach (var item in parameters.State)
            {
                // If this throws for an item, the remaining items are not evaluated.
                ExcecutePolicies(item);
            }
        }
        #endregion

        public static void ExcecutePolicies(State toValidate)
        {
            Guid PolicyID;
            //Políticas inexistentes
            if (Guid.TryParse("", out PolicyID))
            {
                var policyResult = ExecutePolicy(toValidate, PolicyID, "State");
                var policyToApply = policyResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (policyToApply != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(policyToApply.PolicyID);
                    exception.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<StateException>(exception, JsonSerializer.SerializeObject<State>(toValidate));

                }
            }
        }

        #region Public Methods
        /// <summary>
        /// Valida que los campos obligatorós sean diferentes de vacios o nulos.
        /// </summary>
        /// <param name="parameters">Parámetros para validar reglas de negocio</param>
        public static void ValidateCreationUpdateFields(ValidateStateParams parameters)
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
    public class ValidateStateParams
    {
        public ValidateStateParams(List<State> stateList)
        {
            // Keeps the caller's list reference, with no copy and no null check. Changes made to
            // the list after construction are seen by validation.
            State = stateList;
        }

        public List<State> State { get; set; }
    }
}
