/*
 * Validates lists of BaseContact records. ValidateMandatoryFields checks the list through
 * ValidateList, typed with ContactException, and ValidateBussinessLogic then runs ExcecutePolicies
 * on each contact. When the policy Guid text parses, the contact is evaluated under the alias
 * "Contact". The first firing policy throws ContactException carrying the contact as JSON.
 */
using System;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using QuabeTix.CommonApp.Schema.Validation;
using QuabeTix.CommonApp.Snapshots.Validator;

namespace QuabeTix.CommonApp.Validator
{
    public class ContactValidator : BaseValidator
    {
        /// <summary>
        /// The lambda yields the name "Contact" for the error message.
        /// </summary>
        private void ValidateMandatoryFields(ValidateContactParams parameters)
        {
            // Validate all fields are not null
            ValidateList<BaseContact, ContactException>(parameters.Contact,
                GetPropertyName((ValidateContactParams x) => x.Contact));
        }


        private void ValidateBussinessLogic(ValidateContactParams parameters)
        {
            // Valida reglas de negocio existentes
           
            foreach (var contacts in parameters.Contact)
            {
                // The first contact that fires a policy throws, leaving the rest unchecked.
                ExcecutePolicies(contacts);
            }
        }

        public void ExcecutePolicies(BaseContact toValidate)
        {
            Guid policyID;

            var policyGuid = "";

            if (Guid.TryParse(policyGuid, out policyID))
            {
                var evaluationResult = ExecutePolicy(toValidate, policyID, "Contact");

                var firstvalueTrue = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (firstvalueTrue != null)
                {
                    var exception = ExceptionFactory.GetExceptionByPolicyId(firstvalueTrue.PolicyID);
                    // Code is overwritten with this method's signature text before the throw.
                    exception.Code = MethodInfo.GetCurrentMethod().ToString();

                    ManagerException.Throw<ContactException>(exception, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        /// <summary>
        /// The list checks run first, so the policy loop never meets a null list or a null element.
        /// </summary>
        public void ValidateCreationUpdateFields(ValidateContactParams parameters)
        {
            this.ValidateMandatoryFields(parameters);
            this.ValidateBussinessLogic(parameters);
        }
    }
}
