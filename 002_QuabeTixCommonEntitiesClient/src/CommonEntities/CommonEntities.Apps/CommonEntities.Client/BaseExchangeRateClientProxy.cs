/*
 * Calls a remote REST service for exchange rates: the constructor reads the base address from
 * configuration under the key BaseExchangeRateService and keeps the authorization header. Each of
 * the four operations appends its endpoint name to that base, sends the call through
 * ServiceHelper.CallRestService and turns the JSON reply into the matching result type. Both
 * fields are set once in the constructor and shared by every call. A null or empty reply yields
 * null instead of a result object, so callers must check for null.
 */
namespace QuabeTix.CommonEntities.Client
{
    using QuabeTix.CommonEntities.Schema;
    using System;
    using LanvoDor.Common.Proxy;
    using LanvoDor.Common.Library.Public;
    using LanvoDor.Common.Config;

    /// <summary>
    /// Proxy del servicio de moneda
    /// </summary>
    public class BaseExchangeRateClientProxy : IBaseExchangeRateClient
    {
        /// <summary>
        /// Punto de acceso de servicio REST para: CreateExchangeRate
        /// </summary>
        private const string CREATEEXCHANGERATEPOINT = "CreateExchangeRate";

        /// <summary>
        /// Punto de acceso de servicio REST para: UpdateExchangeRate
        /// </summary>
        private const string UPDATEEXCHANGERATEPOINT = "UpdateExchangeRate";

        /// <summary>
        /// Punto de acceso de servicio REST para: GetExchangeRate
        /// </summary>
        private const string GETEXCHANGERATEPOINT = "GetExchangeRate";

        /// <summary>
        /// Punto de acceso de servicio REST para: GetAllExchangeRate
        /// </summary>
        private const string GETALLEXCHANGERATEPOINT = "GetAllExchangeRate";

        /// <summary>
        /// Almacena la cabecera de autorización que se mandara al servicio
        /// </summary>
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// Base address read from configuration. Endpoint names are joined to it by plain string
        /// concatenation, so it needs its own trailing separator: for example, a base ending in
        /// '/rates/' gives '/rates/GetExchangeRate'.
        /// </summary>
        private string _serviceUri = null;

        public BaseExchangeRateClientProxy(string authorizationHeader)
        {
            // Guardamos el header
            _authorizationHeader = authorizationHeader;
            // Obtenemos url base
            _serviceUri = ConfigManager.GetValue("BaseExchangeRateService");
        }

        public CreateBaseExchangeRateResult Create(CreateBaseExchangeRateParams CreateParams)
        {
            // If the configuration key is missing, the concatenation yields only
            // 'CreateExchangeRate', which is not an absolute address, so new Uri throws
            // UriFormatException before any request is sent. A new Guid is generated for every
            // request.
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(_serviceUri + CREATEEXCHANGERATEPOINT), Guid.NewGuid(), CreateParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<CreateBaseExchangeRateResult>(response);
            }
            else
                return null;

        }

        public GetBaseExchangeRateResult Get(GetBaseExchangeRateParams GetParams)
        {
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(_serviceUri + GETEXCHANGERATEPOINT), Guid.NewGuid(), GetParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<GetBaseExchangeRateResult>(response);
            }
            else
                return null;
        }

        public GetAllBaseExchangeRateResult GetAll()
        {
            // GetAll sends no payload: this constructor overload is called without a parameters
            // object.
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(_serviceUri + GETALLEXCHANGERATEPOINT), Guid.NewGuid());
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<GetAllBaseExchangeRateResult>(response);
            }
            else
                return null;
        }

        public UpdateBaseExchangeRateResult Update(UpdateBaseExchangeRateParams UpdateParams)
        {
            // Update follows the same path as Create; only the endpoint name and the result type
            // differ.
            CallServiceParams csp = new CallServiceParams(_authorizationHeader, new Uri(_serviceUri + UPDATEEXCHANGERATEPOINT), Guid.NewGuid(), UpdateParams);
            string response = ServiceHelper.CallRestService(csp);
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<UpdateBaseExchangeRateResult>(response);
            }
            else
                return null;
        }
    }
}
