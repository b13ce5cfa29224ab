// Stand-in for the maker's LanvoDor.Common.Proxy (calls to the platform's REST services), not available anywhere:
// a real HTTP POST of the parameters as JSON, with the caller's Authorization header; the answer's body is returned.
using System;
using System.Net.Http;
using System.Text;

namespace LanvoDor.Common.Proxy
{
    public class CallServiceParams
    {
        public CallServiceParams(string authorizationHeader, Uri requestUri, Guid transactionID = default(Guid), params object[] parameters)
        {
            AuthorizationHeader = authorizationHeader;
            RequestUri = requestUri;
            TransactionID = transactionID;
            Parameters = parameters;
        }

        public string AuthorizationHeader { get; set; }

        public Uri RequestUri { get; set; }

        public Guid TransactionID { get; set; }

        public object[] Parameters { get; set; }
    }

    public static class ServiceHelper
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>POSTs the parameters (one object, or the array of them) and returns the body of the answer.</summary>
        public static string CallRestService(CallServiceParams callServiceParams)
        {
            object body = callServiceParams.Parameters == null || callServiceParams.Parameters.Length == 0 ? null
                : callServiceParams.Parameters.Length == 1 ? callServiceParams.Parameters[0] : callServiceParams.Parameters;
            using (var request = new HttpRequestMessage(HttpMethod.Post, callServiceParams.RequestUri))
            {
                request.Content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                if (!string.IsNullOrEmpty(callServiceParams.AuthorizationHeader))
                    request.Headers.TryAddWithoutValidation("Authorization", callServiceParams.AuthorizationHeader);
                request.Headers.TryAddWithoutValidation("TransactionID", callServiceParams.TransactionID.ToString());
                using (HttpResponseMessage response = client.SendAsync(request).Result)
                {
                    string content = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode)
                        throw new HttpRequestException($"{(int)response.StatusCode} {callServiceParams.RequestUri}: {content}");
                    return content;
                }
            }
        }
    }
}
