/*
 * Retrieves ZipPostal data from a REST service at the base URI stored under the "ZipPostalService"
 * configuration key, read once when the proxy is constructed. Each method appends an endpoint name
 * to that base and passes the authorization header, a fresh Guid and its payload to
 * ServiceHelper.CallRestService. A non-empty reply is deserialized into the method's return type.
 * A null or empty reply yields null instead, so callers must check every result.
 */
#region

using System;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Config;
using QuabeTix.CommonEntities.Schema;

#endregion

namespace QuabeTix.CommonEntities.Client
{
    public class ZipPostalClientProxy : IZipPostalClient
        {
            #region Members

            /// <summary>
            /// These names are joined to serviceUri with no separator; a base ending in a slash
            /// gives base/Get, base/GetAll and base/GetByID.
            /// </summary>
            private const string FINDENDPOINT = "Get";
            private const string GETALLENDPOINT = "GetAll";
            private const string GETBYIDENDPOINT = "GetByID";

            private string _authorizationHeader = string.Empty;
            private string serviceUri = null;

            #endregion

            #region Constructor
            public ZipPostalClientProxy(string authorizationHeader)
            {
                _authorizationHeader = authorizationHeader;
                serviceUri = ConfigManager.GetValue("ZipPostalService");
            }
            #endregion

            #region Public Class implementation
            public GetZipPostalResult Get(Expression<Func<ZipPostal, bool>> predicate,Guid identityWorkID)
            {
                var getParams  = new GetZipPostalParams();
                getParams.predicate = predicate;
                getParams.IdentityWorkID = identityWorkID;
                // If serviceUri is null, the interpolated string is just "Get", which the Uri
                // constructor rejects as not an absolute URI.
                var callParams = new CallServiceParams( _authorizationHeader,new Uri($"{serviceUri}{FINDENDPOINT}"), Guid.NewGuid(),getParams);
                var serviceCallResult = ServiceHelper.CallRestService(callParams);
                if (!string.IsNullOrEmpty(serviceCallResult))
                {
                    var findResult = serviceCallResult.DeserializeObject<GetZipPostalResult>();
                    return findResult;
                }
                return null;
            }

            public GetZipPostalResult GetAll()
            {
                // GetAll sends a null payload, so the endpoint alone decides what comes back.
                var callParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{GETALLENDPOINT}"), Guid.NewGuid(), null);
                var serviceCallResult = ServiceHelper.CallRestService(callParams);
                if (!string.IsNullOrEmpty(serviceCallResult))
                {
                    var loadResult = serviceCallResult.DeserializeObject<GetZipPostalResult>();
                    return loadResult;
                }
                return null;
            }

            public ZipPostal GetByID(string code)
            {
                // Here the bare code string is the payload instead of a params object.
                var callParams = new CallServiceParams(_authorizationHeader, new Uri($"{serviceUri}{GETBYIDENDPOINT}"), Guid.NewGuid(),code);
                var serviceCallResult = ServiceHelper.CallRestService(callParams);
                if (!string.IsNullOrEmpty(serviceCallResult))
                {
                    // The reply is read as one ZipPostal, matching the return type.
                    var loadResult = serviceCallResult.DeserializeObject<ZipPostal>();
                    return loadResult;
                }
                return null;
            }
        #endregion

    }
}
