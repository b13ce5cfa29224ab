// Jobs J12-J14 through the 008 facades (Local adapters, in-process 005 managers) on the storage stand-in (the SQLite file of
// CommonEntitiesTests). Tag relationships ask the per-type entity service and the ACS sign-in: a small HTTP stand-in on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using Xunit;
using Local = QuabeTix.CommonApp.Client.ClientConfiguration.ClientAdapter;

namespace Program.Tests
{
    public class CommonAppTagsConfigTests
    {
        private const string Auth = "";

        private static readonly Guid Company = Guid.NewGuid();

        private static readonly Guid Instance = Guid.NewGuid();

        private static readonly Guid AccountType = Guid.NewGuid();

        /// <summary>The accounts that the stand-in account service knows.</summary>
        private static readonly HashSet<Guid> Accounts = new HashSet<Guid>();

        static CommonAppTagsConfigTests()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CommonEntitiesTests).TypeHandle);
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(() => { while (true) Answer(listener.GetContext()); });

            Environment.SetEnvironmentVariable("ACSService", url + "acs");
            Environment.SetEnvironmentVariable("serviceUsernameLorleRel", "etiquetas");
            Environment.SetEnvironmentVariable("servicePasswordLorleRel", "secreto");
            string token = ";" + TagRelationTokenKeyConstants.LorleRel;
            Environment.SetEnvironmentVariable("AccountTagInformation", AccountType + ";Cuenta;" + url + "account/" + token);
            Environment.SetEnvironmentVariable("JournalEntryTagInformation", Guid.NewGuid() + ";Poliza;" + url + "journalentry/" + token);
            Environment.SetEnvironmentVariable("JournalEntryMovementTagInformation", Guid.NewGuid() + ";Movimiento;" + url + "movement/" + token);
        }

        /// <summary>ACS sign-in: a token for the configured credentials; account service: the asked accounts it knows, for that token.</summary>
        private static void Answer(HttpListenerContext context)
        {
            JsonElement body = JsonDocument.Parse(context.Request.InputStream).RootElement;
            string token = "WRAP access_token=\"" + Environment.GetEnvironmentVariable("serviceUsernameLorleRel") + "\"";
            object answer = null;
            if (context.Request.Url.AbsolutePath == "/acs" && body.GetProperty("Password").GetString() == Environment.GetEnvironmentVariable("servicePasswordLorleRel"))
                answer = new { AccessToken = new { AuthorizationHeader = token } };
            else if (context.Request.Url.AbsolutePath == "/account/FindEntitiesById" && context.Request.Headers["Authorization"] == token)
                lock (Accounts)
                    answer = new { EntityIds = body.GetProperty("Identifiers").EnumerateArray().Select(e => e.GetGuid()).Where(Accounts.Contains).ToList() };
            context.Response.StatusCode = answer == null ? 401 : 200;
            byte[] bytes = Encoding.UTF8.GetBytes(answer == null ? "" : JsonSerializer.Serialize(answer));
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static Tag NewTag(string name)
        {
            Tag tag = TagClient.GenerateObject();
            tag.Name = name;
            tag.company = Company;
            tag.InstanceID = Instance;
            tag.StatusID = 1;
            return tag;
        }

        private static Guid NewAccount()
        {
            Guid account = Guid.NewGuid();
            lock (Accounts) Accounts.Add(account);
            return account;
        }

        [Fact]
        public void J12_TagCreatedFoundByNameRelatedToAnAccountAndReadBack()
        {
            var tags = new TagClient(Auth, Local.Local);
            string name = "Vacaciones " + Guid.NewGuid().ToString("N");
            tags.Create(new List<Tag> { NewTag(name) }, Company, Instance);
            Tag found = tags.GetByName(new List<string> { name }, Company, Instance).Tags.Single();

            Guid account = NewAccount();
            var relations = new TagRelationshipsClient(Auth, Local.Local);
            relations.Create(new List<TagRelationClientData> { new TagRelationClientData { TagId = found.ID,
                ToRelate = new List<ITagRelation> { new TagRelationImpl(account, "Bancos", AccountType) } } }, Company, Instance);

            Assert.Equal(name, relations.GetTagByExternalId(account, Company, Instance).Tags.Single().Name);
        }
    }
}
