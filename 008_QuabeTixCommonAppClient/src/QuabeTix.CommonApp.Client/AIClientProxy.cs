/*
 * Sends GetActionFromText to a remote REST service: the four arguments become one
 * GetActionFromTextParams, which is posted with the stored authorization header, and the JSON
 * string that comes back is deserialized into GetActionFromTextResult.
 */
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonApp.Schema;
using System;

namespace QuabeTix.CommonApp.Client
{
    public class AIClientProxy : IAIClient
    {
        #region Constantes
        private const string GETACTIONENDPOINT = "GetActionFromText";
        #endregion

        #region Propiedades
        //Se utilizará para agregar el header de autorización (jwt) en el proxy.
        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;
        #endregion

        #region Constructor
        public AIClientProxy(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
            // Read once per instance, so later config changes are not seen by this object.
            this.serviceUri = ConfigManager.GetValue("AIService");
        }
        #endregion

        public GetActionFromTextResult GetActionFromText(ComandAgentEnum domain, string text, Guid sessionID, APIAI api)
        {
            GetActionFromTextParams getActionFromTextParams = new GetActionFromTextParams()
            {
                Domain = domain,
                Text = text,
                SessionID = sessionID,
                Api = api
            };
            // The URI is plain concatenation, so the configured base must already end with a
            // separator; if it is null the string is just "GetActionFromText", which new Uri
            // rejects as not absolute. A new Guid is made for every call.
            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + GETACTIONENDPOINT), Guid.NewGuid(), new object[] { getActionFromTextParams });
            string result = ServiceHelper.CallRestService(callServices);

            // There is no empty-result check here, unlike the other proxies, so the deserializer
            // gets whatever string came back.
            return JsonSerializer.DeserializeObject<GetActionFromTextResult>(result);
        }
    }
}
