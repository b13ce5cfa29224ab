/*
 * Forwards configuration operations to a remote REST service. The constructor reads the service
 * base address from the "ConfigService" setting once and stores it with the authorization header.
 * Most methods put their arguments into a params object, append their endpoint name to the base
 * address, and pass the header, the Uri, a new Guid and the payload to
 * ServiceHelper.CallRestService. Apart from GetFromView, a non-empty response string is
 * deserialized into the method's result type, and a null or empty one returns null. Both fields
 * are set in the constructor and read by every call.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    public partial class ConfigClientProxy : IConfigClient
    {
        #region Constants
        /// <summary>
        /// Endpoint names are joined to the base address by plain string concatenation. With a base
        /// ending in "/", "Create" becomes the last path segment; without that slash, the name runs
        /// into the base's last segment.
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string UPDATEBYKEYENDPOINT = "UpdateByKey";
        private const string FINDENDPOINT = "Get";
        private const string GETLISTENDPOINT = "GetListConfig";
        private const string GETALLLISTENDPOINT = "GetAllListConfig";
        private const string DELETEENDPOINT = "Delete";
        private const string UPDATEBYINSTANCEENDPOINT = "UpdateByInstance";
        private const string GETFROMVIEW = "GetFromView";
        #endregion

        #region Attributes
        /// <summary>
        /// Passed unchanged as the first argument of every CallServiceParams, so every request
        /// carries the token given to the constructor.
        /// </summary>
        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// Stays null until the constructor runs. If the setting yields null, null + "Create" is
        /// just "Create", and new Uri with that relative string throws UriFormatException before
        /// any request is sent.
        /// </summary>
        private string serviceUri = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The setting is read only here, so configuration changes made after construction do not
        /// reach an existing instance.
        /// </summary>
        public ConfigClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("ConfigService");
        }
        #endregion

        #region Interface Method Implementation

        #region GetFromView

        /// <summary>
        /// Unlike the other methods, this one sends identityWorkID itself as the payload to the
        /// GetFromView endpoint rather than a params object.
        /// </summary>
        public List<Config> GetFromView(Guid identityWorkID, Guid instanceID, string[] keys)
        {
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETFROMVIEW), Guid.NewGuid(), identityWorkID);
            string response = ServiceHelper.CallRestService(callParams);

            return null;
        }

        #endregion

        #region Create
        /// <summary>
        /// Puts the list and identity into CreateConfigParams and sends them to the Create
        /// endpoint. Encrypted keeps the default of CreateConfigParams here, unlike the
        /// three-argument overload.
        /// </summary>
        public CreateConfigResult Create(List<Config> toCreate, Guid identityWorkID)
        {
            #region Generate CreateRequest
            CreateConfigParams createRequest = new CreateConfigParams();
            createRequest.Config = toCreate;
            createRequest.IdentityWorkID = identityWorkID;
            #endregion

            #region CallServiceParams
            // A new Guid is generated on every call, so two calls with identical arguments still
            // send different values in this position.
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), createRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            // A null or empty body is treated as no result and skips deserialization. Callers must
            // therefore check for null before reading the result.
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<CreateConfigResult>(response);
            }
            #endregion
            return null;
        }
        /// <summary>
        /// Same flow as the two-argument Create, plus the encrypted flag, which is copied onto the
        /// request as given, null included.
        /// </summary>
        public CreateConfigResult Create(List<Config> toCreate, Guid identityWorkID, bool? encrypted)
        {
            #region Generate CreateRequest
            CreateConfigParams createRequest = new CreateConfigParams();
            createRequest.Config = toCreate;
            createRequest.IdentityWorkID = identityWorkID;
            createRequest.Encrypted = encrypted;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), createRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<CreateConfigResult>(response);
            }
            #endregion
            return null;
        }
        #endregion

        #region Update
        /// <summary>
        /// Mirrors Create: the list and identity go into UpdateConfigParams, the request goes to
        /// the Update endpoint, and a non-empty body becomes an UpdateConfigResult.
        /// </summary>
        public UpdateConfigResult Update(List<Config> toUpdate, Guid identityWorkID)
        {
            #region Generate CreateRequest
            UpdateConfigParams updateRequest = new UpdateConfigParams();
            updateRequest.Config = toUpdate;
            updateRequest.IdentityWorkID = identityWorkID;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), updateRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<UpdateConfigResult>(response);
            }
            #endregion
            return null;
        }
        /// <summary>
        /// Adds the encrypted flag to the Update request; otherwise identical to the two-argument
        /// Update.
        /// </summary>
        public UpdateConfigResult Update(List<Config> toUpdate, Guid identityWorkID, bool? encrypted)
        {
            #region Generate CreateRequest
            UpdateConfigParams updateRequest = new UpdateConfigParams();
            updateRequest.Config = toUpdate;
            updateRequest.IdentityWorkID = identityWorkID;
            updateRequest.Encrypted = encrypted;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), updateRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<UpdateConfigResult>(response);
            }
            #endregion
            return null;
        }
        #endregion

        #region UpdateByKey
        /// <summary>
        /// Targets one setting by key rather than whole Config objects. The key, value, identity
        /// and encrypted flag form a single UpdateByKeyParams sent to the UpdateByKey endpoint.
        /// </summary>
        public UpdateByKeyResult UpdateByKey(string key, string value, Guid identityWorkID, bool? encrypted)
        {
            #region Generate CreateRequest
            UpdateByKeyParams updateRequest = new UpdateByKeyParams();
            updateRequest.Key = key;
            updateRequest.Value = value;
            updateRequest.IdentityWorkID = identityWorkID;
            updateRequest.Encrypted = encrypted;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEBYKEYENDPOINT), Guid.NewGuid(), updateRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<UpdateByKeyResult>(response);
            }
            #endregion
            return null;
        }


        #endregion

        #region Get
        /// <summary>
        /// The filter expression is not evaluated here. It is stored on GetConfigParams and handed,
        /// as part of that request object, to CallRestService for the Get endpoint.
        /// </summary>
        public GetConfigResult Get(Expression<Func<Config, bool>> expression, Guid identityWorkID)
        {
            #region Generate CreateRequest
            GetConfigParams searchConfig = new GetConfigParams();
            searchConfig.Expression = expression;
            searchConfig.IdentityWorkID = identityWorkID;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), searchConfig);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<GetConfigResult>(response);
            }
            #endregion
            return null;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes by ID only: the Guid list goes into ConfigIds, so callers need the IDs rather
        /// than the Config objects.
        /// </summary>
        public DeleteConfigResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            #region Generate CreateRequest
            DeleteConfigParams deleteRequest = new DeleteConfigParams();
            deleteRequest.ConfigIds = toDelete;
            deleteRequest.IdentityWorkID = identityWorkID;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), deleteRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<DeleteConfigResult>(response);
            }
            #endregion
            return null;
        }
        #endregion

        #region GetListConfig
        /// <summary>
        /// The caller's GetListConfigParams ends up as the payload as-is, so the caller fills every
        /// search field. The params and result types come from Schema.Params_Results rather than
        /// Schema.
        /// </summary>
        public Schema.Params_Results.GetListConfigResult GetListConfig(Schema.Params_Results.GetListConfigParams getListConfigParams)
        {
            #region Generate CreateRequest
            Schema.Params_Results.GetListConfigParams toSearch = new Schema.Params_Results.GetListConfigParams();
            toSearch = getListConfigParams;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETLISTENDPOINT), Guid.NewGuid(), toSearch);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<Schema.Params_Results.GetListConfigResult>(response);
            }
            #endregion
            return null;
        }

        #endregion

        #region GetAllListConfig

        /// <summary>
        /// Like GetListConfig, sends the caller's params object unchanged, here to the
        /// GetAllListConfig endpoint.
        /// </summary>
        public GetAllListConfigResult GetAllListConfig(GetAllListConfigParams getAllListConfigParams)
        {
            #region Generate CreateRequest
            GetAllListConfigParams toSearch = new GetAllListConfigParams();
            toSearch = getAllListConfigParams;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLLISTENDPOINT), Guid.NewGuid(), toSearch);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<GetAllListConfigResult>(response);
            }
            #endregion
            return null;
        }
        #endregion

        #region Update By Instance
        /// <summary>
        /// Batches several key updates for one instance into a single UpdateByInstanceParams, so
        /// the whole list travels in one request and returns one result. Identity and instance ID
        /// are set on the outer request; each item's own fields are sent as the caller left them.
        /// </summary>
        public UpdateByInstanceResult UpdateByInstance(List<UpdateByKeyParams> listUpdateKeyParams, Guid instanceID, Guid identityWorkID)
        {
            #region Generate CreateRequest
            UpdateByInstanceParams updateRequest = new UpdateByInstanceParams();
            updateRequest.IdentityWorkID = identityWorkID;
            updateRequest.InstanceID = instanceID;
            updateRequest.ListUpdateByKeyParams = listUpdateKeyParams;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEBYINSTANCEENDPOINT), Guid.NewGuid(), updateRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                // Failures show up only through the fields of the deserialized result or through a
                // null return on an empty body.
                return JsonSerializer.DeserializeObject<UpdateByInstanceResult>(response);
            }
            #endregion
            return null;
        }
        #endregion
        #endregion
    }
}
