/*
 * Sends contact operations to a remote service. Each method fills the same params object as
 * BaseContactClientLocal and wraps it in CallServiceParams with the stored authorization header, a
 * URI and a new Guid. The URI is made of the "ContactService" configuration value plus an endpoint
 * name, and the call goes through ServiceHelper.CallRestService. A non-empty response string is
 * deserialized from JSON into the result type, and a null or empty one gives null. The base
 * address is read once at construction and shared by all four methods.
 */
using LanvoDor.Common.Base.Schema.Result;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client {
    public class BaseContactClientProxy : IBaseContactClient {

        /// <summary>
        /// These endpoint names are appended directly to serviceUri; the Get method uses
        /// FINDENDPOINT, whose value is "Get".
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string FINDENDPOINT = "Get";
        private const string DELETEENDPOINT = "Delete";
        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;

        public BaseContactClientProxy(string authorizationHeader) {
            _authorizationHeader = authorizationHeader;
            // If this key has no value, serviceUri stays null and each call's new Uri receives
            // only the endpoint name. That string is relative, so the Uri constructor throws.
            serviceUri = ConfigManager.GetValue("ContactService");
        }

        public CreateContactResult Create(List<BaseContact> toCreate, Guid identityWorkID) {
            var parameters = new CreateContactParams();
            parameters.Contact = toCreate;
            parameters.IdentityWorkID = identityWorkID;

            // Because of the concatenation, the configured base must end with the separator the
            // service needs; a base ending in "/" yields ".../Create".
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            // An empty or null body returns null rather than an empty result object, so callers
            // have to handle null.
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<CreateContactResult>(result);
            } else {
                return null;
            }
        }

        public UpdateContactResult Update(List<BaseContact> toUpdate, Guid identityWorkID) {

            var parameters = new UpdateContactParams();
            parameters.Contact = toUpdate;
            parameters.IdentityWorkID = identityWorkID;
            // Same request shape as Create, sent to the Update endpoint.
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<UpdateContactResult>(result);
            } else {
                return null;
            }
        }

        public GetContactResult Get(Expression<Func<BaseContact, bool>> expression, Guid identityWorkID) {
            var parameters = new GetContactParams();
            parameters.Expression = expression;
            parameters.IdentityWorkID = identityWorkID;
            // The filter travels as an expression tree inside GetContactParams, the same object
            // the local client hands to its manager.
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<GetContactResult>(result);
            } else {
                return null;
            }
        }

        public DeleteContactResult Delete(List<Guid> toDelete, Guid identityWorkID) {
            var parameters = new DeleteContactParams();
            parameters.ContactIds = toDelete;
            parameters.IdentityWorkID = identityWorkID;
            // The ids are posted to the Delete endpoint in DeleteContactParams.ContactIds.
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<DeleteContactResult>(result);
            } else {
                return null;
            }
        }
    }
}
