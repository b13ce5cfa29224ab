/*
 * Validates a list of TaxpayerSectors entities for creation or update.
 * ValidateCreationUpdateFields runs the list check and then sends each item to ExcecutePolicies.
 * ExcecutePolicies runs the policy engine only when a policy id parses. It looks up the first
 * result that reads true in ExceptionFactory and throws it as a TaxpayerSectorsException, with the
 * entity serialized as JSON.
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
    public class TaxpayerSectorsValidator : BaseValidator
    {
        #region Private Methods
        private static void ValidateMandatoryFields(ValidateTaxpayerSectorsParams parameters)
        {
            // An exception from the list check stops validation before any item reaches the policy
            // step.
            ValidateList<TaxpayerSectors, TaxpayerSectorsException>(parameters.TaxpayerSectors, GetPropertyName<ValidateTaxpayerSectorsParams>(x => x.TaxpayerSectors));
        }

        private static void ValidateBussinessLogic(ValidateTaxpayerSectorsParams parameters)
        {
            foreach (var item in parameters.TaxpayerSectors)
            {
                // Items are evaluated in list order, and the first exception ends the loop.
                ExcecutePolicies(item);
            }
        }
        #endregion

        public static void ExcecutePolicies(TaxpayerSectors toValidate)
        {
            Guid PolicyID;
            //Políticas inexistentes
            if (Guid.TryParse("", out PolicyID))
            {
                var policyResult = ExecutePolicy(toValidate, PolicyID, "TaxpayerSectors");
                // FirstOrDefault picks the earliest result whose text parses to true. Later
                // matching policies never produce an exception.
                var policyToApply = policyResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (policyToApply != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(policyToApply.PolicyID);
                    // Code is overwritten with the reflected method signature. For known ids this
                    // alters the instance ExceptionFactory keeps in its dictionary.
                    exception.Code = MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<TaxpayerSectorsException>(exception, JsonSerializer.SerializeObject<TaxpayerSectors>(toValidate));

                }
            }
        }

        #region Public Methods
        /// <summary>
        /// Valida que los campos obligatorós sean diferentes de vacios o nulos.
        /// </summary>
        /// <param name="parameters">Parámetros para validar reglas de negocio</param>
        public static void ValidateCreationUpdateFields(ValidateTaxpayerSectorsParams parameters)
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
    public class ValidateTaxpayerSectorsParams
    {
        public ValidateTaxpayerSectorsParams(List<TaxpayerSectors> taxpayersectorsList)
        {
            // The list is kept by reference, so later changes to it are seen by the validator.
            TaxpayerSectors = taxpayersectorsList;
        }

        public List<TaxpayerSectors> TaxpayerSectors { get; set; }
    }

}
