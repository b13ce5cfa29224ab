// Stand-in for the library Api.AI.Provider (the API.AI v1 client; not served by NuGet): TextRequest posts the query to
// "{ApiAIService}query?v=20150910" (ApiAIService: setting with the service's base URL) with the agent's client token,
// and reads the agent's answer.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Api.AI.Provider.Core;
using Api.AI.Provider.Schema;
using LanvoDor.Common.Config;

namespace Api.AI.Provider.Core
{
    public enum SupportedLanguage
    {
        Spanish
    }

    public class AIConfiguration
    {
        public AIConfiguration(string clientAccessToken, SupportedLanguage language, string sessionId)
        {
            ClientAccessToken = clientAccessToken;
            SessionId = sessionId;
        }

        public string ClientAccessToken { get; }

        public string SessionId { get; }
    }
}

namespace Api.AI.Provider.Schema
{
    public class AIResponse
    {
        public string id { get; set; }

        public string SessionId { get; set; }

        public Result Result { get; set; }
    }

    public class Result
    {
        public string ResolvedQuery { get; set; }

        public bool ActionIncomplete { get; set; }

        public Dictionary<string, object> Parameters { get; set; }

        public Metadata Metadata { get; set; }

        public Fulfillment Fulfillment { get; set; }
    }

    public class Metadata
    {
        public string IntentId { get; set; }

        public string IntentName { get; set; }
    }

    public class Fulfillment
    {
        public List<ResponseMessage> Messages { get; set; }
    }

    public class ResponseMessage
    {
        public int Type { get; set; }

        public string Speech { get; set; }
    }
}

namespace Api.AI.Provider
{
    public class ApiAIRequest
    {
        public AIResponse TextRequest(string text, AIConfiguration configuration)
        {
            // The language is always sent as "es", because this stub's AIConfiguration drops its
            // language argument; the API.AI client instead sends the language its configuration
            // was built with.
            var body = JsonSerializer.Serialize(new { query = text, lang = "es", sessionId = configuration.SessionId });
            var request = new HttpRequestMessage(HttpMethod.Post, ConfigManager.GetValue("ApiAIService") + "query?v=20150910")
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json")
            };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", configuration.ClientAccessToken);
            using (var httpClient = new HttpClient())
            using (HttpResponseMessage response = httpClient.Send(request))
            {
                response.EnsureSuccessStatusCode();
                string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                return JsonSerializer.Deserialize<AIResponse>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            }
        }
    }
}
