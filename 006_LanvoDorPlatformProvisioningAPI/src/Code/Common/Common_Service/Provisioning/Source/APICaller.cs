using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace LanvoDor.Common.Service.Provisioning.API.Utils
{
    /// <summary>
    /// Static helper that POSTs a JSON body to a service and returns the raw response text. A
    /// non-success status always ends in an exception.
    /// </summary>
    public class APICaller
    {
        private static readonly HttpClient _client; //Instancia única de httpClient stksocket

        private static readonly HashSet<Uri> _endpoints;//Las url a las que se apunta
        private static readonly TimeSpan _connectionCloseTimeoutPeriod; //Controlar los sockets para que no se abran más

        static APICaller () {
            // One shared client for every call, so sockets are reused across requests. A single
            // call may wait up to 20 minutes before it times out.
            _client = new HttpClient { Timeout = TimeSpan.FromMinutes (20) }; //Solo una instancia de httpClient
            _connectionCloseTimeoutPeriod = TimeSpan.FromMinutes (1);
            _endpoints = new HashSet<Uri> ();//endpoint neceesarios

            // DNS answers are refreshed every 60000 ms (one minute), so an endpoint whose address
            // moves is resolved again.
            ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromMinutes (1).TotalMilliseconds;

            ServicePointManager.DefaultConnectionLimit = 1024; //Configurar un total de conexiones Procedimiento para configurar la cantidad de sockets habilitados
            // The |= adds TLS 1.1 and 1.2 and keeps whatever protocols were already enabled.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12; //Definir protocolos
        }

        public static string CallService (string authorizationHeader, Uri uri, Guid transactionKey, object sessionParams) {

            string resultVal = string.Empty;
            // Runs before the send so the connection limit and lease timeout are already set for
            // the first request to this URI.
            ConfigureEndPoints (uri);
            HttpResponseMessage response = new HttpResponseMessage ();

            HttpRequestMessage reqmsg = new HttpRequestMessage ();
            reqmsg.RequestUri = uri;
            reqmsg.Method = HttpMethod.Post;
            // add the headers to the request, use the intrinstic type for these to avoid FXCop issues.
            reqmsg.Headers.TryAddWithoutValidation ("Authorization", authorizationHeader);
            reqmsg.Headers.TryAddWithoutValidation ("TransactionKey", transactionKey.ToString ());
            // serialize the passed object type and add the serialized string as the request content.
            reqmsg.Content = new StringContent (JsonConvert.SerializeObject (sessionParams), System.Text.Encoding.UTF8, "application/json");
            // Synchronous version: the caller's thread waits here until the response arrives or
            // the 20-minute timeout throws.
            response = _client.SendAsync (reqmsg).Result;
            // The body is read before the status check so an error payload can be parsed below.
            resultVal = response.Content.ReadAsStringAsync ().Result;
            // check if the response is successfull
            if (!response.IsSuccessStatusCode) {
                // A veces, nisiquiera existe la respuesta, la válidación impide pasar el request.
                if (!string.IsNullOrEmpty (resultVal)) {

                    try {
                        // The error body wraps the service exception as a JSON string inside
                        // ServiceException, so it is deserialized twice.
                        APIException exResult = JsonConvert.DeserializeObject<APIException> (resultVal);
                        ServiceException servex = JsonConvert.DeserializeObject<ServiceException> (exResult.ServiceException);
                        throw new ApiCallException(servex);
                    } catch (JsonReaderException) {
                        // A body that is not JSON is reported with the status code and the raw
                        // text instead.
                        throw new WebException ($"StatusCode = {response.StatusCode}, Response =  {resultVal}");
                    }
                } else {
                    throw new WebException ($"StatusCode = {response.StatusCode}, Response =  {resultVal}");
                }
            }

            return resultVal;
        }

        public static async Task<string> CallServiceAsync (string authorizationHeader, Uri uri, Guid transactionKey,
            object sessionParams) {

            string resultVal = string.Empty;
            ConfigureEndPoints (uri);
            HttpResponseMessage response = new HttpResponseMessage ();

            HttpRequestMessage reqmsg = new HttpRequestMessage ();
            reqmsg.RequestUri = uri;
            reqmsg.Method = HttpMethod.Post;
            // add the headers to the request, use the intrinstic type for these to avoid FXCop issues.
            reqmsg.Headers.TryAddWithoutValidation ("Authorization", authorizationHeader);
            reqmsg.Headers.TryAddWithoutValidation ("TransactionKey", transactionKey.ToString ());
            // serialize the passed object type and add the serialized string as the request content.
            reqmsg.Content = new StringContent (JsonConvert.SerializeObject (sessionParams), Encoding.UTF8, "application/json");
            response = _client.SendAsync (reqmsg).Result;

            // Instance de httpclient es 1, actualmente,
            //reutilizar endpoints "https://docs.microsoft.com/dotnet/framework/network-programming/managing-connections#controlling-the-number-of-connections-that-a-servicepoint-instance-can-open-programmatically-by-using-the-nodotnetservicepointmanager"
            resultVal = await response.Content.ReadAsStringAsync();
            // check if the response is successfull
            if (!response.IsSuccessStatusCode) {
                // A veces, nisiquiera existe la respuesta, la válidación impide pasar el request.
                if (!string.IsNullOrEmpty (resultVal)) {
                    
                    // Same error handling as CallService: an ApiCallException for a structured
                    // error body, otherwise a WebException.
                    try {
                        APIException exResult = JsonConvert.DeserializeObject<APIException> (resultVal);
                        ServiceException servex = JsonConvert.DeserializeObject<ServiceException> (exResult.ServiceException);
                        throw new ApiCallException(servex);
                    } catch (JsonReaderException) {
                        throw new WebException ($"StatusCode = {response.StatusCode}, Response =  {resultVal}");
                    }
                } else {
                    throw new WebException ($"StatusCode = {response.StatusCode}, Response =  {resultVal}");
                }
            }

            return resultVal;

        }

        /// <summary>
        /// Sets the connection limit and lease timeout once per distinct URI. The set remembers
        /// which URIs are already configured.
        /// </summary>
        private static void ConfigureEndPoints (Uri uri) {

            // HashSet is not thread-safe, and concurrent calls may configure the same URI at the
            // same time.
            lock (_endpoints) { //Varias subscripciones podrían generar colisión

                if (_endpoints.Contains (uri)) {
                    return;//Configurar endpoints solo una vez
                }
                ServicePoint sp = ServicePointManager.FindServicePoint(uri);
                sp.ConnectionLimit = 1024;//Solo aplica si no se aplica a nivel global
                // 60000 ms lease, so a pooled connection closes after one minute and later
                // requests pick up the refreshed DNS.
                sp.ConnectionLeaseTimeout = (int)_connectionCloseTimeoutPeriod.TotalMilliseconds;//Limitar vida a los sockets?
                _endpoints.Add (uri);

            }
        }
    }

    /// <summary>
    /// Exception that carries the fields of a ServiceException returned by a called service.
    /// </summary>
    public class ApiCallException: Exception
    {
        internal int ErrorCode { get; set; }
        public string Code { get; set; }
        public string ExceptionType { get; set; }
        public string TransactionKey { get; set; }
        public string ExceptionMessage { get; set; }

        public ApiCallException() : base() { }

        /// <summary>
        /// The message joins the outer and inner messages, e.g. "Denied. Expired". With no inner
        /// exception it ends in ". ". The inner exception's message is the inner ServiceException
        /// serialized as JSON.
        /// </summary>
        public ApiCallException(ServiceException serv): base($"{serv.ExceptionMessage}. {serv.InnerServiceException?.ExceptionMessage}", serv.InnerServiceException == null? null:new Exception(JsonConvert.SerializeObject( serv.InnerServiceException)))
        {
            ErrorCode = serv.ErrorCode;
            Code = serv.Code;
            ExceptionType = serv.ExceptionType;
            TransactionKey = serv.TransactionKey;
            ExceptionMessage = serv.ExceptionMessage;
        }
    }
}
