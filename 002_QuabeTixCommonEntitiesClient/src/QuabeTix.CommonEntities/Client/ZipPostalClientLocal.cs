/*
 * Serves ZipPostal lookups in-process through the shared ZipPostalManager.Instance, bypassing any
 * REST service. Get wraps the predicate and identity work ID in a GetZipPostalParams, while GetAll
 * and GetByID go to the manager directly. Each result, null included, is passed back as the
 * manager returns it.
 */
#region

using System;
using System.Linq.Expressions;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;

#endregion

namespace QuabeTix.CommonEntities.Client
{
    #region

    #endregion

    public class ZipPostalClientLocal : IZipPostalClient
    {
        #region Members

        private string _authorizationHeader = string.Empty;

        #endregion

        #region Constructor
        public ZipPostalClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        #endregion

        #region Public Class implementation
        public GetZipPostalResult Get(Expression<Func<ZipPostal, bool>> predicate,Guid identityWorkID)
        {
            var manager = ZipPostalManager.Instance;
            // Both fields must be filled, because the manager reads nothing but this params
            // object.
            GetZipPostalParams getParams = new GetZipPostalParams();
            getParams.predicate = predicate;
            getParams.IdentityWorkID = identityWorkID;
            GetZipPostalResult functionResult = manager.Get(getParams);
            return functionResult;
        }

         public GetZipPostalResult GetAll()
        {
            var manager = ZipPostalManager.Instance;
            var functionResult = manager.GetAll(); 
            return functionResult;
        }

        public ZipPostal GetByID(string code)
        {
            var manager = ZipPostalManager.Instance;
            // The code is passed through untouched, so any check on it is left to the manager.
            var functionResult = manager.GetByID(code);
            return functionResult;
        }

        #endregion

    }
}
