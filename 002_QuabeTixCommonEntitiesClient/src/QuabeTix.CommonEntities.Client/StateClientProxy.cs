using System;
using System.Linq.Expressions;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using JsonSerializer = LanvoDor.Common.Library.Public.JsonSerializer;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Clase para cliente proxy del servicio de estados.
    /// </summary>
    public class StateClientProxy : IStateClient
    {
        #region ProxyClient

        /// <summary>
        /// Each method has its own endpoint name, appended to the StateService base with no '/'
        /// added.
        /// </summary>
        private const string FINDENDPOINT = "Get";
        private const string GETALLENDPOINT = "GetAll";
        private const string GETBYIDENDPOINT = "GetByID";

        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        /// <param name="authorizationHeader"></param>
        public StateClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // Read once per instance; all three methods build their URIs from this value.
            serviceUri = ConfigManager.GetValue("StateService");
        }

        #endregion

        #region IClient Members

        /// <summary>
        /// Listar los estados filtrados por par치metros de b칰squeda.
        /// </summary>
        /// <param name="predicate">Recibe el predicado del listado de estados.</param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetStateResult Get(Expression<Func<State, bool>> predicate, Guid identityWorkID)
        {
            var contextUser = new Schema.GetStateParams
            {
                predicate = predicate,
                IdentityWorkID = identityWorkID
            };

            // The payload is the params object holding the expression; a fresh Guid is attached to
            // each request.
            CallServiceParams parameters = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(),
                                                                  contextUser);

            var result = ServiceHelper.CallRestService(parameters);
            // A null or empty body gives null, not an exception, so callers must check for null.
            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<GetStateResult>(result);

            return null;
        }

        /// <summary>
        /// Listar los estados filtrados por par치metros de b칰squeda.
        /// </summary>     
        /// <returns></returns>
        public GetStateResult GetAll()
        {
            // The payload is null because GetAll carries no filter or identity ID.
            CallServiceParams parameters = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), null);

            var result = ServiceHelper.CallRestService(parameters);
            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<GetStateResult>(result);

            return null;
        }

        /// <summary>
        /// Obtiene un Estado por ID de estado.
        /// </summary>
        /// <param name="code">Recibe el c칩digo del estado.</param>
        /// <returns></returns>
        public Schema.State GetByID(string code)
        {
            // The bare code string is the payload here, not a params object like the one Get
            // sends.
            CallServiceParams parameters = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), code);

            var result = ServiceHelper.CallRestService(parameters);
            // Deserialized as a single State rather than a result wrapper. An empty body returns
            // null, the same as a failed lookup.
            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<Schema.State>(result);

            return null;
        }

        #endregion
    }
}
