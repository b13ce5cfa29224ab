/*
 * Implements the branch-office client contract over REST. Each method builds the same params
 * object the in-process client uses and wraps it in CallServiceParams with the authorization
 * header, a target URI and a new Guid, then sends it through ServiceHelper.CallRestService. The
 * base address is read once in the constructor from the "BranchOfficeService" configuration key
 * and reused by every call. A non-empty response body is deserialized from JSON into the method's
 * result type, and an empty or null body yields null, so callers must check for null.
 */
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client {
    public class BaseBranchOfficeClientProxy : IBaseBranchOfficeClient {

        /// <summary>
        /// These endpoint names are appended to the configured base address; the Get method posts
        /// to "Get" via FINDENDPOINT and GetAll to "GetAll" via FINDALLENDPOINT.
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string FINDENDPOINT = "Get";
        private const string FINDALLENDPOINT = "GetAll";
        private const string DELETEENDPOINT = "Delete";
        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// Stays null until the constructor reads it from configuration.
        /// </summary>
        private string serviceUri = null;

        public BaseBranchOfficeClientProxy(string authorizationHeader) {
            _authorizationHeader = authorizationHeader;
            // Read only here, so an existing instance never sees a later configuration change.
            serviceUri = ConfigManager.GetValue("BranchOfficeService");
        }

        public CreateBaseBranchOfficeResult Create(List<BranchOffice> toCreate, Guid identityWorkID) {
            var parameters = new CreateBaseBranchOfficeParams() {
                BranchOffice = toCreate,
                IdentityWorkID = identityWorkID,
            };

            // The URI is built by plain concatenation, so the configured value needs its own
            // trailing separator: a base ending in "/" plus "Create" gives ".../Create". If the
            // key has no value, null + "Create" is just "Create", and new Uri rejects that
            // relative string with a UriFormatException before any request is sent. A new Guid is
            // created for every call.
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            // A null or empty body is treated as no result and mapped to null, instead of being
            // passed to the deserializer.
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<CreateBaseBranchOfficeResult>(result);
            } else {
                return null;
            }
        }

        public UpdateBaseBranchOfficeResult Update(List<BranchOffice> toUpdate, Guid identityWorkID) {

            var parameters = new UpdateBaseBranchOfficeParams() {
                BranchOffice = toUpdate,
                IdentityWorkID = identityWorkID,
            };

            // Same request shape as Create, with the Update endpoint name appended to the base
            // address.
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<UpdateBaseBranchOfficeResult>(result);
            } else {
                return null;
            }
        }

        public DeleteBaseBranchOfficeResult Delete(List<Guid> toDelete, Guid identityWorkID) {

            var parameters = new DeleteBaseBranchOfficeParams() {
                BranchOfficeIds = toDelete,
                IdentityWorkID = identityWorkID,
            };
            // The id list in DeleteBaseBranchOfficeParams is posted to the Delete endpoint.
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<DeleteBaseBranchOfficeResult>(result);
            } else {
                return null;
            }
        }

        public GetBaseBranchOfficeResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BranchOffice, bool>> expression) {
            var parameters = new GetBaseBranchOfficeParams() {
                InstanceID = instanceID,
                IdentityWorkID = identityWorkID,
                Expression = expression,
                UserID = userID
            };
            // Posts to the "Get" endpoint, with the filter expression carried inside
            // GetBaseBranchOfficeParams.
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<GetBaseBranchOfficeResult>(result);
            } else {
                return null;
            }
        }

        public GetBaseBranchOfficeResult GetAll(Guid instanceID, Guid userID, Guid identityWorkID) {
            var parameters = new GetAllBaseBranchOfficeParams() {
                InstanceID = instanceID,
                IdentityWorkID = identityWorkID,
                UserID = userID
            };
            // GetAll shares GetBaseBranchOfficeResult with Get, so both responses are deserialized
            // into the same type.
            var arguments = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDALLENDPOINT), Guid.NewGuid(), parameters);
            var result = ServiceHelper.CallRestService(arguments);
            if (!string.IsNullOrEmpty(result)) {
                return JsonSerializer.DeserializeObject<GetBaseBranchOfficeResult>(result);
            } else {
                return null;
            }
        }
    }
}
