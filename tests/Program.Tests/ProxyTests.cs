// J22: the 002 and 008 facades with ClientAdapter.Proxy, against a stand-in of the platform's REST services on
// 127.0.0.1 that reads each posted *Params with the framework's JsonSerializer and runs it through the Local adapter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using Xunit;
using Remote = QuabeTix.CommonEntities.Client.ClientConfiguration.ClientAdapter;

namespace Program.Tests
{
    /// <summary>The platform's services: POST /{service}/{endpoint} answers what the Local adapter answers for the posted parameters.</summary>
    public sealed class PlatformServiceStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        private static readonly Dictionary<string, Func<string, object>> endpoints = new Dictionary<string, Func<string, object>>
        {
            ["ZipPostal/Get"] = body => { var p = body.DeserializeObject<GetZipPostalParams>(); return new ZipPostalClientLocal("").Get(p.predicate, p.IdentityWorkID); },
            ["ZipPostal/GetByID"] = body => new ZipPostalClientLocal("").GetByID(body.DeserializeObject<string>()),
            ["Address/Create"] = body => new BaseAddressClientLocal("").Create(body.DeserializeObject<CreateAddressParams>()),
            ["Address/Get"] = body => { var p = body.DeserializeObject<GetAddressParams>(); return new BaseAddressClientLocal("").Get(p.Expression, p.IdentityWorkID); },
        };

        public PlatformServiceStandIn()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string uri = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}/";
            free.Stop();
            listener.Prefixes.Add(uri);
            listener.Start();
            Task.Run(Serve);
            Environment.SetEnvironmentVariable("ZipPostalService", uri + "ZipPostal/");
            Environment.SetEnvironmentVariable("AddressService", uri + "Address/");
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                string reply;
                try
                {
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    reply = endpoints[context.Request.Url.AbsolutePath.Trim('/')](body).SerializeObject();
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    reply = e.ToString();
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }

    public class ProxyTests : IClassFixture<PlatformServiceStandIn>
    {
        private const string Auth = "Bearer token";

        [Fact]
        public void J22_ZipCodesThroughTheProxy_ByPredicateAndByID()
        {
            string state = "JAL";
            var zips = new ZipPostalClient(Auth, Remote.Proxy);

            List<ZipPostal> found = zips.Get(z => z.CodeState == state && z.CodeDelegation == "039", Guid.Empty).ZipPostal;

            Assert.Equal("44100", Assert.Single(found).ZipCode);
            Assert.Equal("NLE", zips.GetByID("64000").CodeState);
        }

        [Fact]
        public void J22_AddressCreatedThenReadThroughTheProxy()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle); // the storage setting
            var addresses = new BaseAddressClient(Auth);
            var address = new BaseAddress { ID = Guid.NewGuid(), company = Guid.NewGuid(), InstanceId = Guid.NewGuid(), ZipCode = "44100", State = "JAL" };

            addresses.Create(new CreateAddressParams { Address = new List<BaseAddress> { address }, IdentityWorkID = address.company });

            Assert.Equal("44100", Assert.Single(addresses.Get(a => a.ID == address.ID, address.company).Address).ZipCode);
        }

        [Fact]
        public void J22_UnsetServiceSetting_RefusesTheCall()
        {
            Assert.Throws<UriFormatException>(() => new StateClient(Auth, Remote.Proxy).GetByID("JAL"));
        }
    }
}
