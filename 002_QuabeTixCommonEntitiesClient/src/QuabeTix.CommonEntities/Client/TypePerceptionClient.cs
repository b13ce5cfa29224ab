/*
 * Serves TypePerception lookups in-process by handing each request to the shared
 * TypePerceptionManager.Instance, with no network call. Get wraps the predicate in a
 * GetTypePerceptionParams, while GetAll and GetByCode call the manager directly.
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

    public class TypePerceptionClientLocal : ITypePerceptionClient
    {
        #region Members

        private string _authorizationHeader = string.Empty;

        #endregion

        #region Constructor
        public TypePerceptionClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        #endregion

        #region Public Class implementation
        public GetTypePerceptionResult Get(Expression<Func<TypePerception, bool>> predicate)
        {
            var manager = TypePerceptionManager.Instance;
            // Only the predicate is set on these params, because this interface's Get takes no
            // identity work ID, unlike the other entity clients.
            GetTypePerceptionParams getParams = new GetTypePerceptionParams();
            getParams.predicate = predicate;
            GetTypePerceptionResult functionResult = manager.Get(getParams);
            return functionResult;
        }

        public GetTypePerceptionResult GetAll()
        {
            var manager = TypePerceptionManager.Instance;
            var functionResult = manager.GetAll(); 
            return functionResult;
        }

        public TypePerception GetByCode(string code)
        {
            var manager = TypePerceptionManager.Instance;
            // The code is passed on as given, so what an unknown or null code yields is decided by
            // the manager.
            var functionResult = manager.GetByCode(code);
            return functionResult;
        }

        #endregion

    }
}
