/*
 * Answers delegation queries in-process through DelegationManager.Instance instead of a remote
 * call. Get packs the predicate and identityWorkID into GetDelegationParams, the same shape the
 * proxy sends. GetAll and GetByID pass straight through.
 */
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public class DelegationClientLocal : IDelegationClient
    {
        string _authorizationHeader = string.Empty;

        public DelegationClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }        
        public GetDelegationResult Get(Expression<Func<QuabeTix.CommonEntities.Schema.Delegation, Boolean>> predicate, Guid identityWorkID)
        {
            // The manager is read from the Instance property on every call and is neither created
            // nor disposed here. This differs from the adapters that wrap CreateInstance in a
            // using block.
            DelegationManager delegationsManagerInstance = DelegationManager.Instance;

            GetDelegationParams getParams = new GetDelegationParams()
            {
                predicate = predicate,
                IdentityWorkID = identityWorkID
            };

            GetDelegationResult getResult = delegationsManagerInstance.Get(getParams);
            return getResult;
        }

        public GetDelegationResult GetAll()
        {
            DelegationManager delegationsManagerInstance = DelegationManager.Instance;
            GetDelegationResult getResult = delegationsManagerInstance.GetAll();
            return getResult;
        }

        public Delegation GetByID(string code)
        {
            DelegationManager delegationsManagerInstance = DelegationManager.Instance;
            // The code string reaches the manager unchanged, and whatever it returns goes to the
            // caller as is.
            Delegation getResult = delegationsManagerInstance.GetByID(code);
            return getResult;
        }
    }
}
