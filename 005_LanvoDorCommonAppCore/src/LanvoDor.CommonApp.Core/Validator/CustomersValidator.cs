/*
 * Validates the ListCustomer list of Customer objects in CreateUpdateCustomersParams.
 * ValidateCreationFields first runs the base list check on ListCustomer, then runs the customer
 * policy file against each entry. ExcecutePoliciesCustomer applies one given policy to a single
 * customer. It throws the factory exception for the first policy whose result parses as true.
 */
using LanvoDor.Common.ManageException;

using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Core.Validator;
using QuabeTix.CommonApp.Schema.Exceptions;
using System;
using System.Linq;

namespace QuabeTix.CommonApp.Validator
{
    public class CustomersValidator : BaseValidator<Customer>
    {
        private void ValidateMandatoryFields(CreateUpdateCustomersParams parameters)
        {
            ValidateList(parameters.ListCustomer, GetPropertyName((CreateUpdateCustomersParams x) => x.ListCustomer));
        }

        private void ValidateRN(CreateUpdateCustomersParams parameters)
        {
            var policiesFileContent = GetPoliciesFileContent(CustomerPolicyConstant.CustomerPolicy);
            // The policy content is loaded once and shared by every customer in the list.
            parameters.ListCustomer.ForEach(x => ExcecutePolicies<CustomerException>(x, policiesFileContent, CustomerPolicyConstant.Alias));
        }

        public void ExcecutePoliciesCustomer(Customer customer, string policy)
        {
            var policiesCustomerReturn = ExecutePolicy(customer, policy, CustomerPolicyConstant.Alias);
            // bool.Parse throws FormatException if a result is neither "True" nor "False".
            var policyReturnValidate = policiesCustomerReturn.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (policyReturnValidate != null)
            {
                CustomerException policiesCustomers = CustomerExceptionFactory.GetExceptionByPolicyId(policyReturnValidate.PolicyID);
                
                throw policiesCustomers;
            }
        }

        #region Public Methods
        public void ValidateCreationFields(CreateUpdateCustomersParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateRN(parameters);
        }
        #endregion

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            // Maps policy IDs through CustomerExceptionFactory, not the entity factory used by
            // CustomerEntityValidator.
            return CustomerExceptionFactory.GetExceptionByPolicyId(policyId);
        }
    }
}
