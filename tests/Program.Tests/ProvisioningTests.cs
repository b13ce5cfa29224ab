/*
 * Runs the provisioning example host in process and checks its authorization and error filters.
 * StartPlatform starts a PlatformServicesHost on a free loopback port with one session, pairing
 * Identity with a token, and one read permission granted to a chosen ID. Host builds a client for
 * the example host whose session and permission URLs point at that platform and whose telemetry
 * goes into an in-memory channel. Token builds the signed Authorization value. The tests check the
 * status for a granted, missing or refused caller, caching after the platform stops, the start and
 * end traces, and a mapped exception's JSON body.
 */
using System;
using System.Collections.Concurrent;
using static System.Configuration.ConfigurationManager;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using LanvoDor.PlatformServices;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ProvisioningHost.Controllers;
using Xunit;

namespace Program.Tests
{
    // The 006 filters on the example host (in-process), with the session and permission stand-in on 127.0.0.1.
    public class ProvisioningTests
    {
        /// <summary>
        /// No platform is started at this address. The tests that use it expect a 401 or a mapped
        /// 404 with no platform running.
        /// </summary>
        private const string Nowhere = "http://127.0.0.1:9";
        /// <summary>
        /// Shared by the session registered in StartPlatform and the IdentityID claim in Token, so
        /// both name the same identity.
        /// </summary>
        private static readonly Guid Identity = Guid.NewGuid();
        /// <summary>
        /// xUnit creates a new class instance per test, so each test's channel holds only its own
        /// telemetry.
        /// </summary>
        private readonly TelemetryChannel _channel = new TelemetryChannel();

        [Fact]
        public async Task ValidTokenWithPermissionAnswersAndIsCached()
        {
            var token = Guid.NewGuid();
            var platform = await StartPlatform(token, Identity);
            var client = Host(platform.Urls.First(), token);
            // Each call uses a new company ID. The second call succeeds after the platform has
            // stopped, so the result for this token must come from the host's cache rather than a
            // fresh call.
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync($"api/companies/{Guid.NewGuid()}")).StatusCode);
            await platform.StopAsync();
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync($"api/companies/{Guid.NewGuid()}")).StatusCode);
        }

        [Fact]
        public async Task NoAuthorizationHeaderIs401()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, (await Host(Nowhere, null).GetAsync($"api/companies/{Guid.NewGuid()}")).StatusCode);
        }

        [Fact]
        public async Task PermissionRefusedIs403()
        {
            var token = Guid.NewGuid();
            // The session is valid, but the permission is granted to another random ID rather than
            // Identity, which gives 403.
            await using var platform = await StartPlatform(token, Guid.NewGuid());
            Assert.Equal(HttpStatusCode.Forbidden, (await Host(platform.Urls.First(), token).GetAsync($"api/companies/{Guid.NewGuid()}")).StatusCode);
        }

        [Fact]
        public async Task CallWritesStartAndEndTrackings()
        {
            var token = Guid.NewGuid();
            await using var platform = await StartPlatform(token, Identity);
            await Host(platform.Urls.First(), token).GetAsync($"api/companies/{Guid.NewGuid()}");
            // The queue keeps send order, so the first trace is the start message and the last is
            // the end message carrying the caller's IdentityID.
            var traces = _channel.Items.OfType<TraceTelemetry>().ToList();
            Assert.Equal("La petición al servicio ha iniciado. ", traces.First().Message);
            Assert.Equal("Salida éxitosa del servicio.", traces.Last().Message);
            Assert.Equal(Identity.ToString(), traces.Last().Properties["IdentityID"]);
        }

        [Fact]
        public async Task MappedExceptionGivesStatusAndJsonError()
        {
            var client = Host(Nowhere, null);
            var transactionKey = Guid.NewGuid();
            // The TransactionKey header value is expected back as the data field of the error
            // body.
            client.DefaultRequestHeaders.Add("TransactionKey", transactionKey.ToString());
            var id = Guid.NewGuid();
            // No token is sent, yet the branches route answers with the mapped 404 rather than a
            // 401.
            var response = await client.GetAsync($"api/companies/{id}/branches");
            var body = JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            Assert.Equal($"La empresa {id} no tiene sucursales.", body.GetProperty("message").GetString());
            Assert.Equal(transactionKey.ToString(), body.GetProperty("data").GetString());
            // Exactly one exception is tracked for this request.
            Assert.Single(_channel.Items.OfType<ExceptionTelemetry>());
        }

        private static async Task<WebApplication> StartPlatform(Guid token, Guid grantedTo)
        {
            // Port 0 lets the system choose a port. Each session entry is identity|token and each
            // permission entry is grantee|permission, both indexed from 0.
            var platform = PlatformServicesHost.Build(new[]
            {
                "--urls=http://127.0.0.1:0", $"--Sessions:0={Identity}|{token}", $"--Permissions:0={grantedTo}|{CompaniesController.READPERMISSION}"
            });
            // The host must be started before Urls reports the bound port. The caller owns
            // stopping or disposing it.
            await platform.StartAsync();
            return platform;
        }

        private HttpClient Host(string platformUrl, Guid? token)
        {
            // The factory starts the example host from the assembly holding CompaniesController.
            // In-memory settings point its session and permission URLs at the given platform. A
            // TelemetryClient writing to this test's channel is registered after the host's own
            // services.
            var client = new WebApplicationFactory<CompaniesController>().WithWebHostBuilder(host => host
                .ConfigureAppConfiguration((context, config) => config.AddInMemoryCollection(new[]
                {
                    new System.Collections.Generic.KeyValuePair<string, string>("URISessionService", platformUrl + "/Session/"),
                    new System.Collections.Generic.KeyValuePair<string, string>("URIPermissionValidationService", platformUrl + "/Permission/Validate")
                }))
                .ConfigureTestServices(services => services.AddSingleton(
                    new TelemetryClient(new TelemetryConfiguration("00000000-0000-0000-0000-000000000000", _channel))))).CreateClient();
            if (token != null)
            {
                // Added without format validation so the value is sent exactly as built.
                client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", Token(token.Value));
            }

            return client;
        }

        // A Simple Web Token signed with the example's signing key.
        private static string Token(Guid id)
        {
            // Claims in name=value&… form: Id is the token, IdentityID the shared identity,
            // Audience and Issuer come from the test's app settings, and ExpiresOn is one hour
            // ahead in Unix seconds.
            string claims = $"Id={id}&IdentityID={Identity}&Audience={AppSettings["audience"]}&Issuer={AppSettings["issuer"]}"
                + $"&ExpiresOn={DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds()}";
            // HMAC-SHA256 over the UTF-8 claims, keyed with the Base64-decoded signingKey setting.
            byte[] signature = HMACSHA256.HashData(Convert.FromBase64String(AppSettings["signingKey"]), Encoding.UTF8.GetBytes(claims));
            // The Base64 signature is URL-encoded because its +, / and = would clash with the
            // &-separated form. For example, a+b/= becomes a%2Bb%2F%3D.
            return $"Bearer {claims}&HMACSHA256={WebUtility.UrlEncode(Convert.ToBase64String(signature))}";
        }

        /// <summary>
        /// Keeps every item in memory instead of sending it. Flush and Dispose do nothing, so the
        /// items stay readable after the request.
        /// </summary>
        private class TelemetryChannel : ITelemetryChannel
        {
            /// <summary>
            /// A concurrent queue, because items can be sent from request threads while the test
            /// reads them.
            /// </summary>
            public ConcurrentQueue<ITelemetry> Items { get; } = new ConcurrentQueue<ITelemetry>();
            public bool? DeveloperMode { get; set; }
            public string EndpointAddress { get; set; }
            public void Send(ITelemetry item) => Items.Enqueue(item);
            public void Flush() { }
            public void Dispose() { }
        }
    }
}
