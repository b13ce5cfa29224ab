/*
 * Declares synchronous customer operations, mostly driven by parameter objects. Create and Update
 * also accept a raw Customer list with identityWorkID. Create, TryCreate and both Update forms
 * share CreateUpdateCustomersResult, and GetAll, GetByIds and Get share GetCustomersResult.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface ICustomerClient
    {
        CreateUpdateCustomersResult Create(CreateUpdateCustomersParams customerToCreate);
        /// <summary>
        /// Has the same signature and result type as the params-based Create, so the interface
        /// alone does not tell the two apart.
        /// </summary>
        CreateUpdateCustomersResult TryCreate(CreateUpdateCustomersParams customerToCreate);
        CreateUpdateCustomersResult Create(List<Customer> listCustomer, Guid identityWorkID);
        CreateUpdateCustomersResult Update(CreateUpdateCustomersParams customerToCreate);
        CreateUpdateCustomersResult Update(List<Customer> listCustomer, Guid identityWorkID);
        GetCustomersResult GetAll(GetAllCustomersParams getAllCustomersParams);
        GetCustomersResult GetByIds(GetCustomersByIDParams getCustomersByIDParams);
        GetCustomersResult Get(GetCustomersParams getCustomersParams);
        DeleteCustomersResult Delete(DeleteCustomersParams deleteCustomersParams);
        /// <summary>
        /// Takes identityWorkID before instanceID, the reverse of the customer entity client's
        /// GetNextFolio.
        /// </summary>
        GetCustomerNextFolioResult GetNextFolio(Guid identityWorkID, Guid instanceID);
    }
}
