/*
 * Fetches the session for an identity and token from a remote session service, optionally caching
 * the raw response. ValidateSession first makes the URI end in Validate. When caching is enabled
 * it reads the cache; on a miss it posts identity and token through the replaceable delegate, by
 * default APICaller.CallServiceAsync. It then deserializes a GetSessionResult and returns its
 * Session.
 */
using LanvoDor.Common.Service.Provisioning.API.DependencesDTO;
using LanvoDor.Common.Service.Provisioning.API.Exceptions;
using LanvoDor.Common.Service.Provisioning.API.Utils;
using Microsoft.Extensions.Caching.Distributed;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace LanvoDor.Common.Service.Provisioning.API.Validator
{
    public class SessionValidator:BaseValidator
    {
        public Func<string, Uri, Guid, Object, Task<string>> ApiExceutionMethod
        {
            get
            {
                return _apiExecutionMethod;
            }

            set
            {
                _apiExecutionMethod = value;
            }
        }

        public SessionValidator(MemoryCacheHandler cacheh) : base (cacheh)
        {
            _apiExecutionMethod = (string authorizationHeader
               , Uri sessionUri
               , Guid transactionKey
               , Object sessionParams) => ValidateSession(authorizationHeader, sessionUri, transactionKey, sessionParams);
        }

        public async Task<Session> ValidateSession(string authorizationHeader, string validateSessionUri, Guid identityID, Guid tokenID, Guid transactionKey, int sessioncacheminutes)
        {
            string cachekey = String.Join ("|", "SE", identityID, tokenID);
            Uri sessionUri;
            if (!Uri.TryCreate (validateSessionUri, UriKind.Absolute, out sessionUri)) {
                throw new AuthorizationServiceException (MethodBase.GetCurrentMethod (), "Favor de especificar una URI válida para el appsetting URISessionService", 802);
            }
            // When the last path segment is not exactly "Validate", a trailing slash is ensured
            // and "Validate" is appended, so a path /api/Session becomes /api/Session/Validate.
            // The slash matters: resolving against /api/Session without it would replace Session
            // instead of appending.
            if (sessionUri.Segments.LastOrDefault () != "Validate") {
                var baseBuilder = new UriBuilder (sessionUri);
                if (!baseBuilder.Path.EndsWith ("/")) {
                    baseBuilder.Path += "/";
                }
                sessionUri = new Uri (baseBuilder.Uri, "Validate");
            }
            // A value of zero or less turns caching off for both the read and the write. The
            // entry, keyed SE|identityID|tokenID, holds the response JSON rather than the Session
            // object.
            if (sessioncacheminutes > 0) {
                var cachedSession = _cachehandler.GetFromCache (cachekey);
                if (!String.IsNullOrEmpty (cachedSession)) {
                    return JsonConvert.DeserializeObject<GetSessionResult> (cachedSession).Session;
                }
            }
            var sessionParams = new {
                IdentityID = identityID,
                TokenID = tokenID
            };
            string serializedSession;
            try {
                serializedSession = await _apiExecutionMethod (authorizationHeader, sessionUri, transactionKey, sessionParams);
                if (sessioncacheminutes > 0) {
                    // The write sits inside the try, so a cache failure is also rewrapped as
                    // ArgumentException. Entries expire sessioncacheminutes after writing; for
                    // example, 5 keeps the entry for five minutes.
                    _cachehandler.SetOnCache (cachekey, serializedSession, new DistributedCacheEntryOptions () { AbsoluteExpirationRelativeToNow = TimeSpan.FromMinutes (sessioncacheminutes) });
                }
            } catch (Exception ex) {
                // The message uses the URI as passed in, before Validate was appended.
                throw new ArgumentException ("Error al consumir el servicio " + validateSessionUri, ex);
            }
            GetSessionResult session = JsonConvert.DeserializeObject<GetSessionResult> (serializedSession);

            return session.Session;
        }

        private async Task<string> ValidateSession(string authorizationHeader, Uri sessionUri, Guid transactionKey, Object sessionParams)
        {
            return await APICaller.CallServiceAsync(authorizationHeader, sessionUri, transactionKey, sessionParams);
        }

        private Func<string, Uri, Guid, Object, Task<string>> _apiExecutionMethod;
    }
}
