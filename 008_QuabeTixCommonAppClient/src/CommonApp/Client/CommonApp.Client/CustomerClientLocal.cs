/*
 * Serves customer create, read, update, delete and next-folio requests in process by handing each
 * one to the CustomerManager singleton, with no serialization or network call between them. Every
 * method fetches CustomerManager.Instance and returns its result unchanged, so exceptions and null
 * results from the manager reach the caller as they are. The two list overloads first wrap the
 * list and identity-work ID in a CreateUpdateCustomersParams, so they end at the same manager
 * calls as the overloads that take that object.
 */
using System;
using System.Collections.Generic;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    public class CustomerClientLocal : ICustomerClient
    {
        private string _authorizationHeader = string.Empty;

        public CustomerClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        public CreateUpdateCustomersResult Create(CreateUpdateCustomersParams customerToCreate)
        {
            // The singleton is fetched on each call rather than cached in a field, so every method
            // uses whatever instance CustomerManager exposes at that moment.
            var bc = CustomerManager.Instance;
            return bc.Create(customerToCreate);
        }

        public CreateUpdateCustomersResult Create(List<Customer> listCustomer, Guid identityWorkID)
        {
            var bc = CustomerManager.Instance;
            // Builds the same parameter shape the other Create overload receives, so both
            // overloads reach one manager method; a null list is passed on as is.
            var listParams = new CreateUpdateCustomersParams() { IdentityWorkID = identityWorkID, ListCustomer = listCustomer };
            return bc.Create(listParams);
        }

        public CreateUpdateCustomersResult TryCreate(CreateUpdateCustomersParams customerToCreate)
        {
            var bc = CustomerManager.Instance;
            return bc.TryCreate(customerToCreate);
        }

        public DeleteCustomersResult Delete(DeleteCustomersParams deleteCustomersParams)
        {
            var bc = CustomerManager.Instance;
            return bc.Delete(deleteCustomersParams);
        }

        public GetCustomersResult Get(GetCustomersParams getCustomersParams)
        {
            var bc = CustomerManager.Instance;
            return bc.Get(getCustomersParams);
        }

        public GetCustomersResult GetAll(GetAllCustomersParams getAllCustomersParams)
        {
            var bc = CustomerManager.Instance;
            return bc.GetAll(getAllCustomersParams);
        }

        public GetCustomersResult GetByIds(GetCustomersByIDParams getCustomersByIDParams)
        {
            var bc = CustomerManager.Instance;
            return bc.GetByIds(getCustomersByIDParams);
        }

        public CreateUpdateCustomersResult Update(CreateUpdateCustomersParams customerToCreate)
        {
            var bc = CustomerManager.Instance;
            return bc.Update(customerToCreate);
        }

        public CreateUpdateCustomersResult Update(List<Customer> listCustomer, Guid identityWorkID)
        {
            var bc = CustomerManager.Instance;
            var listParams = new CreateUpdateCustomersParams() { IdentityWorkID = identityWorkID, ListCustomer = listCustomer };
            return bc.Update(listParams);
        }

        public GetCustomerNextFolioResult GetNextFolio(Guid identityWorkID, Guid instanceID)
        {
            var bc = CustomerManager.Instance;
            // The argument order here is identity-work ID first, then instance ID, and both are
            // copied into the parameter object.
            var nextFolioParams = new GetCustomerNextFolioParams
            {
                IdentityWorkID = identityWorkID,
                InstanceID = instanceID
            };
            return bc.GetNextFolio(nextFolioParams);
        }

    }
}
