/*
 * Holds the result of token validation. AccessToken carries the identity, issuer, audience, raw
 * token and expiry of a checked token. TokenClaim is a plain key/value pair for its claims.
 */
using LanvoDor.Common.Service.Provisioning.API.Validator;
using Microsoft.AspNetCore.Mvc.Filters;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;

namespace LanvoDor.Common.Service.Provisioning.API.DependencesDTO
{
    public class AccessToken
    {
        public string AccessTokenType { get; set; }

        public string Id { get; set; }

        public string AuthorizationHeader { get; set; }

        public Guid IdentityID { get; set; }

        public TokenType TokenType { get; set; }

        public string RawToken { get; set; }

        public string Audience { get; set; }

        public string Issuer { get; set; }

        public DateTime ExpiresOn { get; set; }

        public List<TokenClaim> Claims { get; set; }

        /// <summary>
        /// IsExpired is computed on every read. ToUniversalTime converts a Local or Unspecified
        /// ExpiresOn from local time and leaves a Utc value unchanged, so the comparison with
        /// UtcNow is done entirely in UTC.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                // Se necesita obtener UTC, por lo tanto a la fecha expiración se le agrega la zona local
                //     ya que al momento de ser invocaada
                return DateTime.UtcNow > ExpiresOn.ToUniversalTime();
            }
        }

    }

    public class TokenClaim
    {
        public TokenClaim() { }

        public TokenClaim(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }
}
