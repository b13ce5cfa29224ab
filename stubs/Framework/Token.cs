// Stand-in for the maker's LanvoDor.Auth.Provider.Token (TokenOptions, SimpleWebTokenProvider) and
// LanvoDor.Security.Token.Schema.AccessToken, not available anywhere. The token is a Simple Web Token: form-encoded
// claims (Id, IdentityID, Audience, Issuer, ExpiresOn in Unix seconds) followed by "&HMACSHA256=" and the URL-encoded
// Base64 HMAC-SHA256 of the claims; Microsoft.IdentityModel.Tokens checks the signature with the signing key.
using System;
using System.Linq;
using System.Net;
using System.Text;
using LanvoDor.Security.Token.Schema;
using Microsoft.IdentityModel.Tokens;

namespace LanvoDor.Security.Token.Schema
{
    public class AccessToken
    {
        public string Id { get; set; }
        public Guid IdentityID { get; set; }
        public string Audience { get; set; }
        public string Issuer { get; set; }
        public DateTime ExpiresOn { get; set; }
        public string AccessTokenType { get; set; }
        public string RawToken { get; set; }
        public string AuthorizationHeader { get; set; }
    }
}

namespace LanvoDor.Auth.Provider.Token
{
    public class TokenOptions
    {
        public string Audience { get; set; }
        public string Issuer { get; set; }
        public SigningCredentials SigningCredentials { get; set; }
        public TimeSpan Expiration { get; set; }
    }

    public class SimpleWebTokenProvider
    {
        private const string SIGNATURE = "&HMACSHA256=";
        private readonly TokenOptions _options;

        public SimpleWebTokenProvider(TokenOptions options)
        {
            _options = options;
        }

        /// <summary>Valida el token del encabezado "tipo token" (firma, audiencia, emisor y expiración) y lo devuelve.</summary>
        public AccessToken ValidateAndGet(string authorizationHeader)
        {
            string[] header = authorizationHeader.Split(' ', 2);
            string rawToken = header[header.Length - 1];
            int signatureAt = rawToken.LastIndexOf(SIGNATURE, StringComparison.Ordinal);
            if (signatureAt < 0)
            {
                throw new SecurityTokenException("El token no está firmado.");
            }

            string claimsText = rawToken.Substring(0, signatureAt);
            byte[] signature = Convert.FromBase64String(WebUtility.UrlDecode(rawToken.Substring(signatureAt + SIGNATURE.Length)));
            var signer = _options.SigningCredentials;
            var verifier = CryptoProviderFactory.Default.CreateForVerifying(signer.Key, signer.Algorithm);
            if (!verifier.Verify(Encoding.UTF8.GetBytes(claimsText), signature))
            {
                throw new SecurityTokenInvalidSignatureException("La firma del token no es válida.");
            }

            var claims = claimsText.Split('&').Select(c => c.Split('=', 2))
                .ToDictionary(c => WebUtility.UrlDecode(c[0]), c => c.Length > 1 ? WebUtility.UrlDecode(c[1]) : string.Empty);
            claims.TryGetValue("Audience", out string audience);
            claims.TryGetValue("Issuer", out string issuer);
            claims.TryGetValue("ExpiresOn", out string expiresOn);
            claims.TryGetValue("Id", out string id);
            claims.TryGetValue("IdentityID", out string identityID);
            if (audience != _options.Audience)
            {
                throw new SecurityTokenInvalidAudienceException($"La audiencia del token no es válida: {audience}");
            }

            if (issuer != _options.Issuer)
            {
                throw new SecurityTokenInvalidIssuerException($"El emisor del token no es válido: {issuer}");
            }

            DateTime expires = DateTimeOffset.FromUnixTimeSeconds(long.Parse(expiresOn ?? "0")).UtcDateTime;
            if (expires <= DateTime.UtcNow)
            {
                throw new SecurityTokenExpiredException($"El token expiró el {expires:o}");
            }

            return new AccessToken
            {
                Id = id,
                IdentityID = Guid.Parse(identityID ?? Guid.Empty.ToString()),
                Audience = audience,
                Issuer = issuer,
                ExpiresOn = expires,
                AccessTokenType = header.Length > 1 ? header[0] : null,
                RawToken = rawToken,
                AuthorizationHeader = authorizationHeader
            };
        }
    }
}
