/*
 * Facade that owns one token, session and permission validator, all sharing a single
 * MemoryCacheHandler, so cached session and permission results live in the same store. The three
 * Validate methods only await the matching validator. The properties let a caller swap a validator
 * after construction.
 */
using LanvoDor.Common.Service.Provisioning.API.DependencesDTO;
using LanvoDor.Common.Service.Provisioning.API.Validator;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace LanvoDor.Common.Service.Provisioning.API
{
    
    public class ValidatorManager : IValidatorManager
    {
        public TokenValidator TokenValidator
        {
            get
            {
                return _tokenValidator;
            }

            set
            {
                _tokenValidator = value;
            }
        }

        public SessionValidator SessionValidator
        {
            get
            {
                return _sessionValidator;
            }

            set
            {
                _sessionValidator = value;
            }
        }

        public PermissionValidator PermissionValidator
        {
            get
            {
                return _permissionValidator;
            }

            set
            {
                _permissionValidator = value;
            }
        }

        /// <summary>
        /// Used where a cache is available directly; passing null yields a handler that never
        /// caches.
        /// </summary>
        public ValidatorManager (IDistributedCache cache) {
            MemoryCacheHandler cachehandler = new MemoryCacheHandler (cache);
            _tokenValidator = new TokenValidator (cachehandler);
            _sessionValidator = new SessionValidator (cachehandler);
            _permissionValidator = new PermissionValidator (cachehandler);
        }

          /// <summary>
          /// Resolves the distributed cache from the request's services. GetService returns null
          /// when none is registered, which leaves caching off for every validator built here.
          /// </summary>
          public ValidatorManager(ActionExecutingContext ctx)
        {
            MemoryCacheHandler cachehandler = new MemoryCacheHandler(ctx.HttpContext.RequestServices.GetService<IDistributedCache>());
            _tokenValidator = new TokenValidator(cachehandler);
            _sessionValidator = new SessionValidator(cachehandler);
            _permissionValidator = new PermissionValidator(cachehandler);
        }

        /// <summary>
        /// Token checking does not use the cache handler.
        /// </summary>
        public async Task<AccessToken> ValidateToken(string authorizationHeader, string tokenValidationUri, Guid transactionKey)
        {
            return await _tokenValidator.ValidateToken(authorizationHeader, tokenValidationUri, transactionKey);
        }

        /// <summary>
        /// A sessioncacheminutes of zero or less bypasses the session cache for this call.
        /// </summary>
        public async Task<Session> ValidateSession(string authorizationHeader, string validateSessionUri,
            Guid identityID, Guid tokenID, Guid transactionKey, int sessioncacheminutes)
        {
            return await _sessionValidator.ValidateSession(authorizationHeader, validateSessionUri, identityID, tokenID, transactionKey, sessioncacheminutes);
        }

        /// <summary>
        /// tokenExpiration sets when the cached permission answer expires; tokenid is part of that
        /// cache key.
        /// </summary>
        public async Task<bool> ValidatePermission(string authorizationHeader, string permissionValidationUri, string tokenid,
            Guid identityID, Guid identityworkID, Guid serviceID,
            Guid resourceID, List<Guid> permissions, Guid transactionKey, DateTime tokenExpiration)
        {
            return await _permissionValidator.ValidatePermission(authorizationHeader, permissionValidationUri,  tokenid, identityID, identityworkID, serviceID, resourceID, permissions, transactionKey, tokenExpiration);
        }

        /// <summary>
        /// These fields back the public properties, so replacing a validator through a setter
        /// affects only later calls.
        /// </summary>
        protected TokenValidator _tokenValidator;
        protected SessionValidator _sessionValidator;
        protected PermissionValidator _permissionValidator;
    }
}
