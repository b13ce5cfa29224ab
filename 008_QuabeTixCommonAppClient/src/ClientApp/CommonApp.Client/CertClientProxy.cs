/*
 * Calls a remote REST service for Instance records: Create, Update, Get, Delete and GetAll each
 * wrap their arguments in a params object and append their endpoint name to a base URI read from
 * configuration. Each call then sends the request with the stored authorization header through
 * ServiceHelper.CallRestService and deserializes the JSON reply into the matching result type. A
 * null or empty reply yields null instead of a result. The base URI and header are fixed at
 * construction, are shared by all calls, and do not change between them.
 */
using ClientConfiguration = QuabeTix.CommonApp.Client.ClientConfiguration;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Client
{
    public class CertClientProxy : ICertClient
    {
        #region CONSTANTES PARA REST SERVICE
        /// <summary>
        /// Endpoint names are appended directly to serviceUri with no separator, so a base of
        /// ".../Instance/" gives ".../Instance/Create", while a base without the trailing slash
        /// would give ".../InstanceCreate".
        /// </summary>
        const string CREATEENDPOINT = "Create";
        const string UPDATEENDPOINT = "Update";
        const string FINDENDPOINT = "Get";
        const string DELETEENDPOINT = "Delete";
        const string GETALLENDPOINT = "GetAll";
        #endregion

        /// <summary>
        /// Sent unchanged with every request; this class neither validates nor refreshes it.
        /// </summary>
        private string _authorizationHeader = string.Empty;

        private string serviceUri = null;

        public CertClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // Read once here. If the setting comes back null, every call fails at new Uri, because
            // null + "Create" is the relative string "Create" and the Uri constructor throws
            // UriFormatException for it.
            serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("InstanceService");
        }

        #region OPERACIONES DE UNIDAD DE NEGOCIO SATCLIENTE
        public CreateInstanceResult Create(List<Instance> toCreate, Guid identityWorkID)
        {
            var createResult = new CreateInstanceParams();
            createResult.Instance = toCreate;
            createResult.IdentityWorkID = identityWorkID;
            // A new Guid is passed with each call, so two identical requests still carry distinct
            // values; the reply is deserialized only when its text has content.
            CallServiceParams cParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), createResult);
            string result = ServiceHelper.CallRestService(cParams);
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<CreateInstanceResult>(result);
            }
            return null;
        }

        public UpdateInstanceResult Update(List<Instance> toUpdate, Guid identityWorkID)
        {
            var updateResult = new UpdateInstanceParams();
            updateResult.Instance = toUpdate;
            updateResult.IdentityWorkID = identityWorkID;
            CallServiceParams cParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), updateResult);
            string result = ServiceHelper.CallRestService(cParams);
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<UpdateInstanceResult>(result);
            }
            return null;
        }

        /// <summary>
        /// The filter arrives already serialized as a string and is forwarded as
        /// SerializedExpression; this method neither parses nor checks it.
        /// </summary>
        public GetInstanceResult Get(string serializedLamdaExpression, Guid identityWorkID)
        {
            var findResult = new GetInstanceParams();
            findResult.SerializedExpression = serializedLamdaExpression;
            findResult.IdentityWorkID = identityWorkID;
            CallServiceParams cParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), findResult);
            string result = ServiceHelper.CallRestService(cParams);
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetInstanceResult>(result);
            }
            return null;
        }

        /// <summary>
        /// Only IDs are sent, carried in InstanceIds rather than Instance.
        /// </summary>
        public DeleteInstanceResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            var deleteResult = new DeleteInstanceParams();
            deleteResult.InstanceIds = toDelete;
            deleteResult.IdentityWorkID = identityWorkID;
            CallServiceParams cParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), deleteResult);
            string result = ServiceHelper.CallRestService(cParams);
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<DeleteInstanceResult>(result);
            }
            return null;
        }

        /// <summary>
        /// Sends no filter, only IdentityWorkID. As with the other calls, an empty reply returns
        /// null rather than an empty result, so callers must check for null.
        /// </summary>
        public GetAllInstanceResult GetAll(Guid identityWorkID)
        {
            var getAllResult = new GetAllInstanceParams();
            getAllResult.IdentityWorkID = identityWorkID;
            CallServiceParams cParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), getAllResult);
            string result = ServiceHelper.CallRestService(cParams);
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetAllInstanceResult>(result);
            }
            return null;
        }





        public CreateCertResult Create(List<Cert> toCreate, Guid identityWorkID)
        {
            throw new NotImplementedException();
        }

        public UpdateCertResult Update(List<Cert> toUpdate, Guid identityWorkID)
        {
            throw new NotImplementedException();
        }

        GetCertResult ICertClient.Get(System.Linq.Expressions.Expression<Func<Cert, bool>> expression, Guid identityWorkID)
        {
            throw new NotImplementedException();
        }

        DeleteCertResult ICertClient.Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
