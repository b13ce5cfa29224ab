/*
 * Serves the same customer operations as the in-process client over REST: each method sends its
 * request object to an endpoint under a configured base address and turns the JSON reply into the
 * matching result type. Every call builds a CallServiceParams from the stored authorization
 * header, the base address joined with an endpoint name, a new Guid and the request, then passes
 * it to ServiceHelper.CallRestService. A null or empty reply makes the method return null instead
 * of a result object, so callers must check for null. The base address is read once, in the
 * constructor, from the "CustomerService" configuration key.
 */
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Client
{
    public class CustomerClientProxy : ICustomerClient
    {
        /// <summary>
        /// Endpoint names are appended to the base address by plain string concatenation, so the
        /// configured value must end with its own separator: a base ending in "/Customer/" sends
        /// Create to "/Customer/Create", while one ending in "/Customer" yields "/CustomerCreate".
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string TRYCREATEENDPONIT = "TryCreate";
        private const string DELETEENDPOINT = "Delete";
        private const string UPDATEENDPOINT = "Update";
        private const string FINDENDPOINT = "Get";
        private const string FIND_IDS_ENDPOINT = "GetByIds";
        private const string FINDALLENDPOINT = "GetAll";
        private const string GETNEXTFOLIOENDPOINT = "GetNextFolio";


        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// Stays null until the constructor reads configuration; if it is still null, concatenation
        /// leaves only the endpoint name, and new Uri throws UriFormatException because that is not
        /// an absolute address.
        /// </summary>
        private string serviceUri = null;

        public CustomerClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // Read once per instance, so later changes to the configuration value are not seen by
            // an existing proxy.
            serviceUri = ConfigManager.GetValue("CustomerService");
        }

        public CreateUpdateCustomersResult Create(CreateUpdateCustomersParams customerToCreate)
        {
            // A new Guid is created for every request, so no two calls through this method share
            // one, not even a repeat of the same request.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), customerToCreate);
            string data = ServiceHelper.CallRestService(callServiceParams);
            // Only the empty-reply case is handled; a reply that is not valid JSON for the result
            // type fails inside the deserializer and is not caught here.
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<CreateUpdateCustomersResult>(data);
            return null;
        }

        public CreateUpdateCustomersResult Create(List<Customer> listCustomer, Guid identityWorkID)
        {
            // Wraps the list and identity-work ID the same way the local client does, then posts
            // to the same Create endpoint as the single-object overload.
            var listParams = new CreateUpdateCustomersParams() { IdentityWorkID = identityWorkID, ListCustomer = listCustomer };
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), listParams);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<CreateUpdateCustomersResult>(data);
            return null;
        }

        public CreateUpdateCustomersResult TryCreate(CreateUpdateCustomersParams customerToCreate)
        {
            // TryCreate has its own endpoint but its reply is read into the same result type as
            // Create.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + TRYCREATEENDPONIT), Guid.NewGuid(), customerToCreate);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<CreateUpdateCustomersResult>(data);
            return null;
        }

        public DeleteCustomersResult Delete(DeleteCustomersParams deleteCustomersParams)
        {
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), deleteCustomersParams);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<DeleteCustomersResult>(data);
            return null;
        }

        public GetCustomersResult Get(GetCustomersParams getCustomersParams)
        {
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getCustomersParams);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<GetCustomersResult>(data);
            return null;
        }

        public GetCustomersResult GetAll(GetAllCustomersParams getAllCustomersParams)
        {
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDALLENDPOINT), Guid.NewGuid(), getAllCustomersParams);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<GetCustomersResult>(data);
            return null;
        }

        public GetCustomersResult GetByIds(GetCustomersByIDParams getCustomersByIDParams)
        {
            // GetByIds, Get and GetAll all read their reply into GetCustomersResult and differ
            // only in endpoint and request object.
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FIND_IDS_ENDPOINT), Guid.NewGuid(), getCustomersByIDParams);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<GetCustomersResult>(data);
            return null;
        }

        public CreateUpdateCustomersResult Update(CreateUpdateCustomersParams customerToCreate)
        {
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), customerToCreate);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<CreateUpdateCustomersResult>(data);
            return null;
        }


        public CreateUpdateCustomersResult Update(List<Customer> listCustomer, Guid identityWorkID)
        {
            var listParams = new CreateUpdateCustomersParams() { IdentityWorkID = identityWorkID, ListCustomer = listCustomer };
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), listParams);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<CreateUpdateCustomersResult>(data);
            return null;
        }

        public GetCustomerNextFolioResult GetNextFolio(Guid identityWorkID, Guid instanceID)
        {
            // Same argument order as the local client: identity-work ID first, then instance ID.
            var parameters = new GetCustomerNextFolioParams
            {
                IdentityWorkID = identityWorkID,
                InstanceID = instanceID
            };

            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETNEXTFOLIOENDPOINT), Guid.NewGuid(), parameters);
            string data = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(data))
                return JsonSerializer.DeserializeObject<GetCustomerNextFolioResult>(data);
            return null;
        }
    }
}
