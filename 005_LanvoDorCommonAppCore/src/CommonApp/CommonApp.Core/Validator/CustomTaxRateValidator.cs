/*
 * Validates a list of custom tax rates: ValidateCreationUpdateFields checks the list through the
 * base ValidateList, then passes each rate to ExcecutePolicies. Behind a GUID parse guard,
 * ExcecutePolicies runs the base ExecutePolicy under the "CustomTaxRate" name and takes the first
 * result whose value parses as true. It turns that result's policy id into an exception through
 * ExceptionFactory and throws it as a CustomTaxRateException carrying the rate as JSON.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Security;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonApp.Validator
{
    public class CustomTaxRateValidator : BaseValidator<BaseCustomTaxRate>
    {
        private void ValidateMandatoryFields(ValidateCustomTaxRateParams parameters)
        {
            ValidateList(parameters.CustomTaxRate, GetPropertyName<ValidateCustomTaxRateParams>(x => x.CustomTaxRate));
        }

        private void ValidateBussinessLogic(ValidateCustomTaxRateParams parameters)
        {
            // A throw from ExcecutePolicies ends the loop, so rates after the first failing one
            // are not checked.
            foreach (var customTaxRate in parameters.CustomTaxRate)
            {
                ExcecutePolicies(customTaxRate);
            }
        }


        public void ExcecutePolicies(BaseCustomTaxRate toValidate)
        {

            if (Guid.TryParse("", out Guid customerId))
            {
                List<ObjectToReturn> returnedObjects = ExecutePolicy(toValidate, customerId, "CustomTaxRate");

                // bool.Parse throws FormatException when a result's text is not "True" or "False"
                // (case and surrounding spaces are ignored).
                var unsuccessfullyResult = returnedObjects.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (unsuccessfullyResult != null)
                {
                    var baseException = ExceptionFactory.GetExceptionByPolicyId(unsuccessfullyResult.PolicyID);
                    // The exception code becomes the text of this method's signature.
                    baseException.Code = System.Reflection.MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<CustomTaxRateException>(baseException, LanvoDor.Common.Library.Public.JsonSerializer.SerializeObject(toValidate));
                }
            }
        }


        public void ValidateCreationUpdateFields(ValidateCustomTaxRateParams parameters)
        {
            // The list check comes before the loop in ValidateBussinessLogic, whose foreach throws
            // NullReferenceException on a null list.
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }

        /// <summary>
        /// Every call throws NotSupportedException; ExcecutePolicies maps policy ids through
        /// ExceptionFactory instead.
        /// </summary>
        protected override LanvoDor.Common.ManageException.BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Clase para encapsular los parametros para el proceso de validacion
    /// </summary>
    public class ValidateCustomTaxRateParams
    {
        public List<BaseCustomTaxRate> CustomTaxRate { get; set; }

        public ValidateCustomTaxRateParams(List<BaseCustomTaxRate> CustomTaxRateList)
        {
            CustomTaxRate = CustomTaxRateList;
        }
    }
}
