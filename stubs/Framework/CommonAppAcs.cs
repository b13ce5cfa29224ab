// Stand-in for the maker's access-control client LanvoDor.Security.ACS.Client (service login), not available anywhere:
// Login posts the credentials as JSON to the URL of the setting "ACSService" and reads the access token it answers.
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using LanvoDor.Common.Config;
using LanvoDor.Security.ACS.Client.Schema.Entities;

namespace LanvoDor.Security.ACS.Client.Schema.Entities
{
    public class ServiceCredential
    {
        public string Name { get; set; }

        public string Password { get; set; }
    }

    public class AccessToken
    {
        public string AuthorizationHeader { get; set; }
    }

    public class LoginResult
    {
        public AccessToken AccessToken { get; set; }
    }
}

namespace LanvoDor.Security.ACS.Client
{
    public class InitialParams
    {
        public InitialParams(Guid applicationId)
        {
            ApplicationId = applicationId;
        }

        public Guid ApplicationId { get; }
    }

    public class ACSClient : IDisposable
    {
        private readonly InitialParams initialParams;
        private readonly HttpClient httpClient = new HttpClient();

        public ACSClient(InitialParams initialParams)
        {
            this.initialParams = initialParams;
        }

        public LoginResult Login(ServiceCredential credential)
        {
            var body = JsonSerializer.Serialize(new { credential.Name, credential.Password, initialParams.ApplicationId });
            var request = new HttpRequestMessage(HttpMethod.Post, ConfigManager.GetValue("ACSService"))
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json")
            };
            using (HttpResponseMessage response = httpClient.Send(request))
            {
                response.EnsureSuccessStatusCode();
                string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                return JsonSerializer.Deserialize<LoginResult>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            }
        }

        public void Dispose()
        {
            httpClient.Dispose();
        }
    }
}
