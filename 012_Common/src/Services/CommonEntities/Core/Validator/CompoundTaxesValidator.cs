using System;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Validates a list of CompoundTaxBase. The list itself is checked first, then each item runs
    /// through the policies.
    /// </summary>
    public class CompoundTaxesValidator:BaseValidator
    {
        /// <summary>
        /// Valida campos mandantorios de un Compound Taxes
        /// </summary>
        /// <param name="parameters"></param>
        private static void ValidateMandatoryFields(ValidateCompoundTaxesParams parameters)
        {
            // The property name is passed so the error message names the offending list.
            ValidateList<CompoundTaxBase, CompoundTaxesException>(parameters.CompoundTaxes, GetPropertyName<ValidateCompoundTaxesParams>(x => x.CompoundTaxes));
        }

        /// <summary>
        /// Valida los campos necesarios para creacion o actualziación de Compound Taxes
        /// </summary>
        /// <param name="parameters"></param>
        private static void ValidateBussinessLogic(ValidateCompoundTaxesParams parameters)
        {
            // Items are checked in order. The first item that fails throws, and later items are
            // not checked.
            foreach (CompoundTaxBase CompoundTaxItem in parameters.CompoundTaxes)
            {
                ExcecutePolicies(CompoundTaxItem);
            }
        }

        /// <summary>
        /// Ejecución de las políticas de validación de Compount Taxes
        /// </summary>
        /// <param name="toValidate"></param>
        public static void ExcecutePolicies(CompoundTaxBase toValidate)
        {
            // Policies run only when the literal parses as a GUID. Otherwise the item passes with
            // no policy check.
            if (Guid.TryParse("", out Guid policyId))
            {
                var evaluationResult = ExecutePolicy(toValidate, policyId, "CompoundTaxes");

                // The first true result counts as the violation. ResultToReturn must print as
                // "True" or "False", or bool.Parse throws.
                var validationResult = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));
                if (validationResult != null)
                {
                    BaseException baseException = ExceptionFactory.GetExceptionByPolicyId(validationResult.PolicyID);

                    // Code is overwritten with this method's signature, whatever the factory set.
                    baseException.Code = MethodInfo.GetCurrentMethod().ToString();

                    ManagerException.Throw<CompoundTaxesException>(baseException, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        /// <summary>
        /// Valida campos necesarios para creacion o actualziación de Compount Taxes
        /// </summary>
        /// <param name="parameters"></param>
        public static void ValidateCreationUpdateFields(ValidateCompoundTaxesParams parameters)
        {
            // The list check must run first so the loop never meets a null list or a null item.
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }
 
    }

    public class ValidateCompoundTaxesParams
    {
        public List<CompoundTaxBase> CompoundTaxes { get; set; }

        public ValidateCompoundTaxesParams(List<CompoundTaxBase> CompoundTaxesList)
        {
            CompoundTaxes = CompoundTaxesList;
        }
    }

}
