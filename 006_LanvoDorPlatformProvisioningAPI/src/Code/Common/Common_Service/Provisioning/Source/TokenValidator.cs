/*
 * Validates a bearer token locally with SimpleWebTokenProvider, using the signing key, audience
 * and issuer read from app settings. It maps the provider's token into this service's AccessToken
 * type. The delegate property follows the same pattern as the other validators and by default
 * posts through APICaller.CallServiceAsync.
 */
using LanvoDor.Auth.Provider.Token;
using LanvoDor.Common.Service.Provisioning.API.DependencesDTO;
using LanvoDor.Common.Service.Provisioning.API.Utils;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Configuration;
using System.Threading.Tasks;

namespace LanvoDor.Common.Service.Provisioning.API.Validator
{
    public class TokenValidator : BaseValidator
    {

        public Func<string, Uri, Guid, Object, Task<string>> ApiExceutionMethod {
            get {
                return _apiExecutionMethod;
            }

            set {
                _apiExecutionMethod = value;
            }
        }

        public TokenValidator(MemoryCacheHandler cachehandler) : base(cachehandler)
        {
            _apiExecutionMethod = (string authorizationHeader
                , Uri tokenValidationUri
                , Guid transactionKey
                , Object tokenParams) => ValidateToken(authorizationHeader, tokenValidationUri, transactionKey, tokenParams);
        }

        public async Task<AccessToken> ValidateToken(string authorizationHeader, string tokenValidationUri, Guid transactionKey)
        {
            // The signingKey setting must be Base64. Convert.FromBase64String throws
            // FormatException on bad text and ArgumentNullException when the setting is missing.
            var signingKey = new SymmetricSecurityKey (Convert.FromBase64String (ConfigurationManager.AppSettings["signingKey"]));
            TokenOptions options = new TokenOptions ();
            options.Audience = ConfigurationManager.AppSettings["audience"];
            options.Issuer = ConfigurationManager.AppSettings["issuer"];
            options.SigningCredentials = new SigningCredentials (signingKey, "HS256");
            // "01:00:00:00" parses as days:hours:minutes:seconds, so the expiration is one day.
            options.Expiration = TimeSpan.Parse ("01:00:00:00");

            SimpleWebTokenProvider swtProvider = new SimpleWebTokenProvider (options);

            LanvoDor.Security.Token.Schema.AccessToken token = swtProvider.ValidateAndGet (authorizationHeader);
            // Claims are not copied, and TokenType is set to Identity whatever the source token's
            // type.
            var ctoken = new AccessToken () {
                AccessTokenType = token.AccessTokenType,
                Audience = token.Audience,
                AuthorizationHeader = token.AuthorizationHeader,
                ExpiresOn = token.ExpiresOn,
                Id = token.Id,
                IdentityID = token.IdentityID,
                Issuer = token.Issuer,
                RawToken = token.RawToken,
                TokenType = TokenType.Identity
            };
            return ctoken;

        }
  
        /// <summary>
        /// This overload matches the delegate signature, so the constructor's lambda binds to it;
        /// it is chosen over the public overload because it takes four arguments.
        /// </summary>
        private async Task<string> ValidateToken(string authorizationHeader, Uri tokenValidationUri, Guid transactionKey, Object tokenParams)
        {
            return await APICaller.CallServiceAsync(authorizationHeader, tokenValidationUri, transactionKey, tokenParams);
        }

        private Func<string, Uri, Guid, Object, Task<string>> _apiExecutionMethod;
    }
}
