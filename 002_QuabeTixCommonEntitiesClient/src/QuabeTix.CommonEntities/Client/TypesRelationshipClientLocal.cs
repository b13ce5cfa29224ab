/*
 * Resolves TypeRelationship lookups in the same process through the shared
 * TypesRelationshipManager.Instance instead of calling a service. Get packs the predicate and
 * identity work ID into a GetTypesRelationshipParams before calling the manager, while GetAll and
 * GetByID call it directly. Every result, including null, is returned as the manager gives it.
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

    public class TypesRelationshipClientLocal : ITypesRelationshipClient
    {
        #region Members

        private string _authorizationHeader = string.Empty;

        #endregion

        #region Constructor
        public TypesRelationshipClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        #endregion

        #region Public Class implementation
        public GetTypesRelationshipResult Get(Expression<Func<TypeRelationship, bool>> predicate,Guid identityWorkID)
        {
            var manager = TypesRelationshipManager.Instance;
            // Both fields must be set here, because the manager receives only this params object;
            // an identity work ID left off would not reach it.
            GetTypesRelationshipParams getParams = new GetTypesRelationshipParams();
            getParams.predicate = predicate;
            getParams.IdentityWorkID = identityWorkID;
            GetTypesRelationshipResult functionResult = manager.Get(getParams);
            return functionResult;
        }

         public GetTypesRelationshipResult GetAll()
        {
            var manager = TypesRelationshipManager.Instance;
            var functionResult = manager.GetAll(); 
            return functionResult;
        }

        public TypeRelationship GetByID(string code)
        {
            var manager = TypesRelationshipManager.Instance;
            var functionResult = manager.GetByID(code);
            return functionResult;
        }

        #endregion

    }
}
