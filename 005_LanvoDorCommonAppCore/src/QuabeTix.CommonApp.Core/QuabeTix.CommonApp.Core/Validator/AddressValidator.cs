/*
 * Validates addresses for creation or update. ValidateCreationUpdateFields first rejects a null or
 * empty address list, or one with a null entry, as an AddressException. It then passes each
 * address to ExcecutePolicies, whose guarded branch evaluates the address under the alias
 * "Address". That branch maps the first failing policy ID to an exception and raises it as an
 * AddressException with the address's JSON.
 */
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using QuabeTix.CommonApp.Snapshots.Validator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using LanvoDor.Security.Policy.Schema;

namespace QuabeTix.CommonApp.Validator
{
    public class AddressValidator : BaseValidator
    {
        private void ValidateMandatoryFields(ValidateAddressParams parameters)
        {
            // The two-type ValidateList overload reports an empty or null-containing list as
            // AddressException rather than SnapshotException.
            ValidateList<BaseAddress, AddressException>(parameters.Address, GetPropertyName((ValidateAddressParams x) => x.Address));
        }
        private void ValidateBussinessLogic(ValidateAddressParams parameters)
        {
            // Runs after the mandatory check, which has already ruled out a null list or null
            // entries.
            foreach(BaseAddress address in parameters.Address)
            {
                ExcecutePolicies(address);
            }
        }
        public void ExcecutePolicies(BaseAddress toValidate)
        {
            Guid parentPolicy = new Guid();

            if (Guid.TryParse("", out parentPolicy))
            {
                List<ObjectToReturn> execPoliciesResult = ExecutePolicy(toValidate, parentPolicy, "Address");

                ObjectToReturn failedPolicy = execPoliciesResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

                if (failedPolicy != null)
                {
                    BaseException ex = ExceptionFactory.GetExceptionByPolicyId(failedPolicy.PolicyID);
                    // Before throwing, the exception's Code is replaced with the text of the
                    // current method's signature, which overwrites whatever code the factory set.
                    ex.Code = System.Reflection.MethodBase.GetCurrentMethod().ToString();
                    ManagerException.Throw<AddressException>(ex, JsonSerializer.SerializeObject(toValidate));
                }
            }
        }

        public void ValidateCreationUpdateFields(ValidateAddressParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateBussinessLogic(parameters);
        }
    }
    public class ValidateAddressParams
    {
        public List<BaseAddress> Address { get; set; }

        /// <summary>
        /// Stores the given list reference as Address without copying it.
        /// </summary>
        public ValidateAddressParams(List<BaseAddress> AddressList)
        {
            Address = AddressList;
        }
    }
}
