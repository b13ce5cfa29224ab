/*
 * Offers customer create, update, delete and lookup calls through one client that forwards each of
 * them to an ICustomerClient adapter. ClientAdapterFactory chooses that adapter from the
 * authorization header and the adapter kind, which is Local by default. The Obsolete attribute
 * makes any use of the class raise a compiler warning whose message names CustomerEntityClient.
 * GenerateCustomerObject builds a sample Customer in memory with new ids and fixed field values,
 * and it calls no adapter.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Result;
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Metodos de cliente para Customer
    /// </summary>
    [Obsolete("La clase fue remplazada por CustomerEntityClient")]
    public class CustomerClient : ICustomerClient
    {
        #region Local Members
        /// <summary>
        /// Assigned once in the constructor and used by every forwarding method without a null
        /// check.
        /// </summary>
        ICustomerClient clientAdapter = null;
        #endregion

        #region Constructor
        public CustomerClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // Passes the runtime type of this instance, so the factory sees the actual class, not
            // the interface.
            clientAdapter = ClientAdapterFactory.GetInstance<ICustomerClient>(this.GetType(), authorizationHeader, clientadapter);
        }
        #endregion

        #region ICustomerClient

        public CreateUpdateCustomersResult Create(CreateUpdateCustomersParams customerToCreate)
        {
            return clientAdapter.Create(customerToCreate);
        }
        /// <summary>
        /// List overload: the customers and the identity work id go to the adapter separately
        /// instead of inside CreateUpdateCustomersParams. Update mirrors both shapes.
        /// </summary>
        public CreateUpdateCustomersResult Create(List<Customer> listCustomer, Guid identityWorkID)
        {
            return clientAdapter.Create(listCustomer, identityWorkID);
        }

        public DeleteCustomersResult Delete(DeleteCustomersParams deleteCustomersParams)
        {
            return clientAdapter.Delete(deleteCustomersParams);
        }

        public GetCustomersResult Get(GetCustomersParams getCustomersParams)
        {
            return clientAdapter.Get(getCustomersParams);
        }

        /// <summary>
        /// GetAll, Get and GetByIds all return GetCustomersResult and differ only in the params
        /// type.
        /// </summary>
        public GetCustomersResult GetAll(GetAllCustomersParams getAllCustomersParams)
        {
            return clientAdapter.GetAll(getAllCustomersParams);
        }

        public GetCustomersResult GetByIds(GetCustomersByIDParams getCustomersByIDParams)
        {
            return clientAdapter.GetByIds(getCustomersByIDParams);
        }

        public CreateUpdateCustomersResult Update(CreateUpdateCustomersParams customerToCreate)
        {
            return clientAdapter.Update(customerToCreate);
        }

        public CreateUpdateCustomersResult Update(List<Customer> listCustomer, Guid identityWorkID)
        {
            return clientAdapter.Update(listCustomer, identityWorkID);
        }

        /// <summary>
        /// Genera un objeto Customer
        /// </summary>
        /// <returns></returns>
        public Customer GenerateCustomerObject()
        {
            // This is an instance method and uses no ClientConfiguration ids: company, ID,
            // InstanceID and user are each a new Guid. Code comes from a new Random in the range 1
            // to 999998, because the upper bound of Next is exclusive, so two generated customers
            // can still get the same Code.
            Customer customer = new Customer()
            {
                BankID = null,
                CLABE = "1234567890",
                Code = new Random().Next(1, 999999),
                company = Guid.NewGuid(),
                ID = Guid.NewGuid(),
                InstanceID = Guid.NewGuid(),
                Name = "ABCD 12345",
                RFC = "XAXX010101000",
                user = Guid.NewGuid()
            };
            return customer;
        }

        #endregion        
        /// <summary>
        /// Takes the same params as Create; how it differs from Create is decided by the adapter.
        /// </summary>
        public CreateUpdateCustomersResult TryCreate(CreateUpdateCustomersParams customerToCreate)
        {
            return clientAdapter.TryCreate(customerToCreate);
        }
        /// <summary>
        /// Passes both ids straight through; the next folio is worked out by the adapter.
        /// </summary>
        public GetCustomerNextFolioResult GetNextFolio(Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetNextFolio(identityWorkID, instanceID);
        }
    }
}
