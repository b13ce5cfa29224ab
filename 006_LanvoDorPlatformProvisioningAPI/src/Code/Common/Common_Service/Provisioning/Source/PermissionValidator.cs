/*
 * Checks whether an identity holds the given permissions on a resource and service, and caches the
 * yes/no answer. ValidatePermission checks the URI and tries the shared cache. On a miss it posts
 * the parameters through the replaceable delegate, which by default calls
 * APICaller.CallServiceAsync, and then caches IsValid until the token expires.
 */
using LanvoDor.Common.Service.Provisioning.API.DependencesDTO;
using LanvoDor.Common.Service.Provisioning.API.Exceptions;
using LanvoDor.Common.Service.Provisioning.API.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace LanvoDor.Common.Service.Provisioning.API.Validator
{
    public class PermissionValidator:BaseValidator
    {
        /// <summary>
        /// Setting this replaces the request made on a cache miss. The delegate gets the header,
        /// the parsed URI, the transaction key and the anonymous parameter object, and returns the
        /// response JSON.
        /// </summary>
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

        public PermissionValidator(MemoryCacheHandler cacheh) : base(cacheh)
        {
            _apiExecutionMethod = (string authorizationHeader
                , Uri permissionValidationUri
                , Guid transactionKey
                , Object permissionValidationParams) => ValidatePermissionAPI(authorizationHeader, permissionValidationUri, transactionKey, permissionValidationParams);
        }

        public async Task<bool> ValidatePermission (string authorizationHeader, string permissionValidationUri, string tokenid,
               Guid identityID, Guid identityworkID, Guid serviceID,
               Guid resourceID, List<Guid> permissions, Guid transactionKey, DateTime tokenExpiration) {

            Uri permissionUri;
            if (!Uri.TryCreate (permissionValidationUri, UriKind.Absolute, out permissionUri)) {
                throw new AuthorizationServiceException (MethodBase.GetCurrentMethod (), "Favor de especificar una URI válida para el appsetting URIPermissionValidationService", 803);
            }

            // The key is "PC", then each permission ID, then resource, service and token ID, all
            // joined by "|". For permissions [p1, p2] it is PC|p1|p2|resourceID|serviceID|tokenid,
            // so the order of the list changes the key.
            string cachekey = String.Join ("|", "PC", String.Join ("|", permissions), resourceID, serviceID, tokenid);
            var cacheObject = _cachehandler.GetFromCache (cachekey);
            // Null or empty, which is also what a handler with no cache returns, means a miss. A
            // hit holds "True" or "False", exactly as written below.
            if (!String.IsNullOrEmpty (cacheObject)) {
                return Boolean.Parse (cacheObject);
            }

            var permissionValidationParams = new {
                    IdentityID = identityID,
                    IdentityWorkID = identityworkID,
                    ServiceID = serviceID,
                    ResourceID = resourceID,
                    PermissionsIds = permissions
                };
            string serializedResult;
            try {
                serializedResult = await _apiExecutionMethod (authorizationHeader, new Uri (permissionValidationUri, UriKind.Absolute), transactionKey, permissionValidationParams);

            } catch (Exception ex) {
                // Any delegate failure, such as APICaller's WebException or ApiCallException on a
                // non-success status, becomes an ArgumentException that names the URI and keeps
                // the original as its inner exception.
                throw new ArgumentException ("Error al consumir el servicio " + permissionValidationUri, ex);
            }

            PermissionValidationResult permissionResult = JsonConvert.DeserializeObject<PermissionValidationResult> (serializedResult);
            // Only successful calls reach this line, and the entry expires at tokenExpiration
            // rather than after a fixed span.
            _cachehandler.SetOnCache (cachekey, permissionResult.IsValid.ToString (), new Microsoft.Extensions.Caching.Distributed.DistributedCacheEntryOptions () { AbsoluteExpiration = tokenExpiration });
            return permissionResult.IsValid;
        }

        private async Task<string> ValidatePermissionAPI(string authorizationHeader, Uri permissionValidationUri, Guid transactionKey, Object permissionValidationParams)
        {
            return await APICaller.CallServiceAsync(authorizationHeader, permissionValidationUri, transactionKey, permissionValidationParams);
        }

        private Func<string, Uri, Guid, Object, Task<string>> _apiExecutionMethod;
    }
}
