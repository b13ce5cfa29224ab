// Stand-in for the sign-in platform's session and permission services, which are not in this code; runs on 127.0.0.1.
// POST Session/Validate {IdentityID, TokenID} answers {"Session":{…}} when "identity|token" is one of the settings Sessions;
// POST Permission/Validate {IdentityID, PermissionsIds} answers {"IsValid":…}: true when every "identity|permission" is
// one of the settings Permissions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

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

            app.MapPost("/Session/Validate", (SessionQuery query) => sessions.Contains($"{query.IdentityID}|{query.TokenID}")
                ? Results.Json(new { Session = new { ID = query.TokenID, Status = 1, query.IdentityID, Attributes = new Dictionary<string, string>() } }, Plain)
                : Results.Text("La sesión no existe.", statusCode: StatusCodes.Status404NotFound));
            app.MapPost("/Permission/Validate", (PermissionQuery query) => Results.Json(new
            {
                IsValid = query.PermissionsIds != null && query.PermissionsIds.All(p => permissions.Contains($"{query.IdentityID}|{p}"))
            }, Plain));
            return app;
        }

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
    }
}
