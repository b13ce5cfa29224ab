/*
 * Answers Unit lookups in-process through the shared UnitManager.Instance rather than over the
 * network. Get builds a GetUnitParams from the predicate and identity work ID, while GetAll and
 * GetByID call the manager directly. Each returns the manager's result unchanged.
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

    public class UnitClientLocal : IUnitClient
    {
        #region Members

        private string _authorizationHeader = string.Empty;

        #endregion

        #region Constructor
        public UnitClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        #endregion

        #region Public Class implementation
        public GetUnitResult Get(Expression<Func<Unit, bool>> predicate,Guid identityWorkID)
        {
            var manager = UnitManager.Instance;
            // The manager sees only this params object, so both the predicate and IdentityWorkID
            // have to be copied onto it before the call.
            GetUnitParams getParams = new GetUnitParams();
            getParams.predicate = predicate;
            getParams.IdentityWorkID = identityWorkID;
            GetUnitResult functionResult = manager.Get(getParams);
            return functionResult;
        }

         public GetUnitResult GetAll()
        {
            var manager = UnitManager.Instance;
            var functionResult = manager.GetAll(); 
            return functionResult;
        }

        public Unit GetByID(string code)
        {
            // Instance is read afresh on each call, so no manager reference is held between calls.
            var manager = UnitManager.Instance;
            var functionResult = manager.GetByID(code);
            return functionResult;
        }

        #endregion

    }
}
