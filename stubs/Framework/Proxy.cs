// Stand-in for the maker's LanvoDor.Common.Proxy (calls to the platform's REST services), not available anywhere:
// a real HTTP POST of the parameters as JSON of the framework's JsonSerializer (or a GET when asked), with the caller's Authorization header; the answer's body is returned.
using System;
using System.Net.Http;
using System.Text;

namespace LanvoDor.Common.Proxy
{
    public enum Format { Json }

    public enum RestMethod { Post, Get }

    public class CallServiceParams
    {
        public CallServiceParams() { }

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

        public Format Format { get; set; }

        public RestMethod RestMethod { get; set; }
    }

    public static class ServiceHelper
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>POSTs the parameters (one object, or the array of them), or GETs the URI, and returns the body of the answer.</summary>
        public static string CallRestService(CallServiceParams callServiceParams)
        {
            object body = callServiceParams.Parameters == null || callServiceParams.Parameters.Length == 0 ? null
                : callServiceParams.Parameters.Length == 1 ? callServiceParams.Parameters[0] : callServiceParams.Parameters;
            bool get = callServiceParams.RestMethod == RestMethod.Get;
            using (var request = new HttpRequestMessage(get ? HttpMethod.Get : HttpMethod.Post, callServiceParams.RequestUri))
            {
                if (!get)
                    request.Content = new StringContent(Library.Public.JsonSerializer.SerializeObject(body), Encoding.UTF8, "application/json");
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
