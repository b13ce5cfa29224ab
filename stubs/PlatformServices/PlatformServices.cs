// Stand-in for the platform's outside services, which are not in this code; runs on 127.0.0.1 and answers from its settings
// (command line --Key=value):
// POST Session/Validate {IdentityID, TokenID} answers {"Session":{…}} when "identity|token" is one of the settings Sessions;
// POST Permission/Validate {IdentityID, PermissionsIds} answers {"IsValid":…}: true when every "identity|permission" is
// one of the settings Permissions.
// POST ACS {Name, Password} (the ACS sign-in, setting ACSService) answers a new access token for a "name|password" of the
// settings ServiceCredentials, 401 for others.
// POST {type}/FindEntitiesById, GetTagRelatedEntityById, GetTagRelatedEntitySummaryById (the per-type entity services of the
// tag relationships, with a token of the sign-in) answer the asked Identifiers that are among the "type|id|description" of the
// settings Entities.
// POST query (the API.AI agent, setting ApiAIService) answers the query's first word as the intent, the rest as the speech.
// POST {Service}/{Operation} (the platform's REST services of the 002 and 008 Proxy adapters) answers, as the framework's
// JSON, what the method {Operation} of the Local adapter {Service}ClientLocal or Base{Service}ClientLocal answers for the body
// read with the framework's JsonSerializer: the whole body for a method of one parameter, else its members of the parameters'
// names (a parameter that no member names takes the next member that names no parameter), or the items of a posted array;
// where the adapter's method of several parameters can't take them (a value that its parameter's type can't read, or with a
// member that the type doesn't name), the method {Operation} of one parameter of the manager {Service}Manager (005, 012) takes
// the whole body;
// the adapter's or manager's error answers 500 with its message.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using LanvoDor.Common.Library.Public;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using QuabeTix.CommonApp.Schema;
using Serializer = LanvoDor.Common.Library.Public.JsonSerializer;

namespace LanvoDor.PlatformServices
{
    public static class PlatformServicesHost
    {
        private static readonly JsonSerializerOptions Plain = new JsonSerializerOptions();

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.Create(args);
            var sessions = app.Configuration.GetSection("Sessions").Get<string[]>() ?? new string[0];
            var permissions = app.Configuration.GetSection("Permissions").Get<string[]>() ?? new string[0];
            var credentials = app.Configuration.GetSection("ServiceCredentials").Get<string[]>() ?? new string[0];
            var entities = (app.Configuration.GetSection("Entities").Get<string[]>() ?? new string[0]).Select(e => e.Split('|'))
                .Select(e => new TagRelationImpl(Guid.Parse(e[1]), e[2], Guid.Parse(e[0]))).ToList();
            var tokens = new ConcurrentDictionary<string, bool>();
            var locals = new[] { "QuabeTix.CommonEntities.Client", "QuabeTix.CommonApp.Client" }
                .SelectMany(a => Assembly.Load(a).GetExportedTypes()).Where(t => t.Name.EndsWith("ClientLocal")).ToList();
            var managers = new[] { "LanvoDor.CommonApp.Core", "QuabeTix.CommonEntities.Core" }
                .SelectMany(a => Assembly.Load(a).GetExportedTypes()).Where(t => t.Name.EndsWith("Manager")).ToList();

            app.MapPost("/Session/Validate", (SessionQuery query) => sessions.Contains($"{query.IdentityID}|{query.TokenID}")
                ? Results.Json(new { Session = new { ID = query.TokenID, Status = 1, query.IdentityID, Attributes = new Dictionary<string, string>() } }, Plain)
                : Results.Text("La sesión no existe.", statusCode: StatusCodes.Status404NotFound));
            app.MapPost("/Permission/Validate", (PermissionQuery query) => Results.Json(new
            {
                IsValid = query.PermissionsIds != null && query.PermissionsIds.All(p => permissions.Contains($"{query.IdentityID}|{p}"))
            }, Plain));
            app.MapPost("/ACS", (Credential credential) =>
            {
                if (!credentials.Contains($"{credential.Name}|{credential.Password}")) return Results.Unauthorized();
                string token = $"WRAP access_token=\"{Guid.NewGuid()}\"";
                tokens[token] = true;
                return Results.Json(new { AccessToken = new { AuthorizationHeader = token } }, Plain);
            });
            app.MapPost("/{type:guid}/{operation}", (Guid type, string operation, EntityQuery query, HttpRequest request) =>
            {
                if (!tokens.ContainsKey(request.Headers.Authorization.ToString())) return Results.Unauthorized();
                var known = entities.Where(e => e.TagRelationId == type && query.Identifiers.Contains(e.ID)).ToList();
                object answer = operation switch
                {
                    TagRelationFinderServiceConstants.FIND_ENTITIES_BY_ID => new FindEntitiesByIdResult { EntityIds = known.Select(e => e.ID).ToList() },
                    TagRelationFinderServiceConstants.GET_TAG_RELATED_ENTITY_BY_ID => new GetTagRelatedEntityByIdResult
                        { AssemblyTypeName = known.GetType().AssemblyQualifiedName, SerializedEntities = known.SerializeObject() },
                    TagRelationFinderServiceConstants.GET_TAG_RELATED_ENTITY_SUMMARY_BY_ID => new GetTagRelatedEntitySummaryByIdResult { EntitiesSummary = known },
                    _ => null
                };
                return answer == null ? Results.NotFound() : Results.Text(answer.SerializeObject(), "application/json");
            });
            app.MapPost("/query", (AgentQuery query) =>
            {
                string[] words = query.Query.Split(' ', 2);
                return Results.Json(new
                {
                    id = Guid.NewGuid().ToString(), sessionId = query.SessionId,
                    result = new { resolvedQuery = query.Query, actionIncomplete = false, parameters = new Dictionary<string, object>(),
                        metadata = new { intentId = Guid.NewGuid().ToString(), intentName = words[0] },
                        fulfillment = new { messages = new[] { new { type = 0, speech = words.Length > 1 ? words[1] : "" } } } }
                }, Plain);
            });
            app.MapPost("/{service}/{operation}", async (string service, string operation, HttpRequest request) =>
            {
                Type local = locals.FirstOrDefault(t => t.Name == service + "ClientLocal" || t.Name == "Base" + service + "ClientLocal");
                MethodInfo method = local?.GetMethods().FirstOrDefault(m => m.Name == operation);
                if (method == null) return Results.NotFound();
                string body = await new StreamReader(request.Body).ReadToEndAsync();
                string[] values = Values(method.GetParameters(), body);
                Type manager = managers.FirstOrDefault(t => t.Name == service + "Manager");
                MethodInfo managed = values.Length == 1 || values.Zip(method.GetParameters(), Takes).All(t => t) ? null
                    : manager?.GetMethods().FirstOrDefault(m => m.Name == operation && m.GetParameters().Length == 1);
                try
                {
                    object result = managed != null
                        ? managed.Invoke(manager.GetProperty("Instance").GetValue(null), new[] { Read(body, managed.GetParameters()[0].ParameterType) })
                        : method.Invoke(Activator.CreateInstance(local, request.Headers.Authorization.ToString()),
                            values.Zip(method.GetParameters(), (v, p) => v == null ? null : Read(v, p.ParameterType)).ToArray());
                    return Results.Text(result.SerializeObject(), "application/json");
                }
                catch (TargetInvocationException e)
                {
                    return Results.Text(e.InnerException.Message, statusCode: StatusCodes.Status500InternalServerError);
                }
            });
            return app;
        }

        /// <summary>The posted JSON that each parameter takes (null where none).</summary>
        private static string[] Values(ParameterInfo[] parameters, string body)
        {
            if (parameters.Length == 1) return new[] { body };
            JsonElement json = JsonDocument.Parse(body).RootElement;
            if (json.ValueKind == JsonValueKind.Array) return parameters.Select((p, i) => json[i].GetRawText()).ToArray();
            var members = json.ValueKind == JsonValueKind.Object ? json.EnumerateObject().ToList() : new List<JsonProperty>();
            Func<JsonProperty, ParameterInfo, bool> named = (m, p) => string.Equals(m.Name, p.Name, StringComparison.OrdinalIgnoreCase);
            var others = new Queue<JsonProperty>(members.Where(m => !parameters.Any(p => named(m, p)))); // taken in order by the parameters that no member names
            return parameters.Select(p => members.Any(m => named(m, p)) ? members.First(m => named(m, p)).Value.GetRawText()
                : others.Count > 0 ? others.Dequeue().Value.GetRawText() : null).ToArray();
        }

        /// <summary>Whether the parameter's type reads the value, every member of it named (a predicate is read as text).</summary>
        private static bool Takes(string json, ParameterInfo parameter)
        {
            if (json == null || typeof(System.Linq.Expressions.Expression).IsAssignableFrom(parameter.ParameterType)) return true;
            try
            {
                Newtonsoft.Json.JsonConvert.DeserializeObject(json, parameter.ParameterType, new Newtonsoft.Json.JsonSerializerSettings
                {
                    MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Error,
                    ContractResolver = Serializer.settings.ContractResolver, Converters = Serializer.settings.Converters
                });
                return true;
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return false;
            }
        }

        private static object Read(string json, Type type) => typeof(Serializer).GetMethod(nameof(Serializer.DeserializeObject))
            .MakeGenericMethod(type).Invoke(null, new object[] { json });

        public class SessionQuery
        {
            public Guid IdentityID { get; set; }
            public Guid TokenID { get; set; }
        }

        public class PermissionQuery
        {
            public Guid IdentityID { get; set; }
            public List<Guid> PermissionsIds { get; set; }
        }

        public class Credential
        {
            public string Name { get; set; }
            public string Password { get; set; }
        }

        public class EntityQuery
        {
            public List<Guid> Identifiers { get; set; }
        }

        public class AgentQuery
        {
            public string Query { get; set; }
            public string SessionId { get; set; }
        }
    }
}
