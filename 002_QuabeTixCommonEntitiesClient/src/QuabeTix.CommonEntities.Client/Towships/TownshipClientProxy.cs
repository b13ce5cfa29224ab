using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Client
    /// Implements the <see cref="ITownshipClient" />
    /// </summary>
    /// <seealso cref="ITownshipClient" />
    public class TownshipClientProxy : ITownshipClient
    {
        /// <summary>
        /// Endpoint to find records
        /// </summary>
        private const string FINDENDPOINT = "Get";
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
        public TownshipClientProxy(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
            // The setting is read once per instance. Endpoint names are appended by plain
            // concatenation, so the configured value must end with its separator: a base ending in
            // "Township/" plus "GetAll" gives "Township/GetAll". A null or empty setting leaves
            // only the endpoint name, and the Uri constructor throws for that relative string.
            serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("TownshipService");
        }
        /// <summary>
        /// Manages the GetTownships operation and determines the response
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param>
        /// <returns>Response according to input</returns>
        public GetTownshipResult Get(Expression<Func<Township, bool>> predicate, Guid identityWorkID)
        {
            // The predicate and IdentityWorkID travel together, matching the parameter shape
            // TownshipClientLocal builds.
            GetTownshipParams parameter = new GetTownshipParams();
            parameter.predicate = predicate;
            parameter.IdentityWorkID = identityWorkID;

            // Each request gets a new Guid, so no value is shared between calls.
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), parameter);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            // A null or empty body is returned as null, not as an empty result, so callers must
            // check for null.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTownshipResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>Response according to input</returns>
        public GetTownshipResult GetAll()
        {
            // GetAll sends no payload.
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), null);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTownshipResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Gets the Townships by id.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Response according to input</returns>
        public Township GetByID(string code)
        {
            // The code string is the whole payload, with no IdentityWorkID.
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), code);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<Township>(result);
            }

            return null;
        }

    }
}
