using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to manipulate TaxRegime from proxy
    /// Implements the <see cref="ITaxRegimeClient" />
    /// </summary>
    /// <seealso cref="ITaxRegimeClient" />
    public class TaxRegimeClientProxy : ITaxRegimeClient
    {
        /// <summary>
        /// endpoint to find records
        /// </summary>
        private const string FINDENDPOINT = "Get";
        /// <summary>
        /// Endpoint to get the tax regimen by parameters
        /// </summary>
        private const string GETTAXREGIMENBYPARAMS = "GetTaxRegimen";
        /// <summary>
        /// Endpoint to get all records
        /// </summary>
        private const string GETALLENDPOINT = "GetAll";

        /// <summary>
        /// Gets the by identifier endpoint.
        /// </summary>
        /// <value>
        /// The by identifier.
        /// </value>
        private const string GETBYIDENDPOINT = "GetByID";

        /// <summary>
        /// The authorization header
        /// </summary>
        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// The service URI
        /// </summary>
        private string serviceUri = null;

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="authorizationHeader">the header</param>
        public TaxRegimeClientProxy(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
            // The setting is read once per instance. Endpoint names are joined to it by plain
            // string concatenation, so the configured value must end with its separator: a base
            // ending in "TaxRegime/" plus "Get" gives "TaxRegime/Get". If the setting yields null
            // or empty, only the endpoint name is left, and the Uri constructor throws for that
            // relative string.
            serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("TaxRegimeService");
        }
        /// <summary>
        /// Manages the GetTaxRegimes operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param>
        /// <returns>Response according to input</returns>
        public GetTaxRegimeResult Get(Expression<Func<TaxRegime, bool>> predicate, Guid identityWorkID)
        {
            // The predicate and IdentityWorkID travel together in one parameter object. This is
            // the same shape TaxRegimeClientLocal hands to the manager.
            GetTaxRegimeParams parameter = new GetTaxRegimeParams();
            parameter.predicate = predicate;
            parameter.IdentityWorkID = identityWorkID;
            // Each request gets a new Guid, so no value is shared between calls.
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), parameter);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            // A null or empty response body comes back as null, not as an empty result, so callers
            // must check for null.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTaxRegimeResult>(result);
            }

            return null;
        }
        /// <summary>
        /// Manages the GetTaxRegimen operation and determines the response
        /// </summary>
        /// <param name="search">The search.</param>
        /// <returns>Response according to input</returns>
        public GetTaxRegimenResults GetTaxRegimen(GetTaxRegimenParams search)
        {
            // The search object is sent as given, without the IdentityWorkID wrapping that Get
            // uses.
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + GETTAXREGIMENBYPARAMS), Guid.NewGuid(), search);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTaxRegimenResults>(result);
            }

            return null;
        }
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>Response according to input</returns>
        public GetTaxRegimeResult GetAll()
        {
            // GetAll sends no payload at all.
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), null);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTaxRegimeResult>(result);
            }

            return null;
        }
        /// <summary>
        /// Gets the TaxRegimes from database by id.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Response according to input</returns>
        public TaxRegime GetByID(string code)
        {
            // The code string is the whole payload; it is not wrapped in a parameter object.
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), code);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<TaxRegime>(result);
            }

            return null;
        }
    }
}
