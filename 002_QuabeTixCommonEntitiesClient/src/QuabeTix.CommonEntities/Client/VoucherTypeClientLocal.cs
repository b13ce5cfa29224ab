/*
 * Handles VoucherType lookups in-process through the shared VoucherTypeManager.Instance, with no
 * REST call. Get gathers the predicate and identity work ID into a GetVoucherTypeParams, while
 * GetAll and GetByID call the manager directly. All results pass back untouched.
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

    public class VoucherTypeClientLocal : IVoucherTypeClient
    {
        #region Members

        private string _authorizationHeader = string.Empty;

        #endregion

        #region Constructor
        public VoucherTypeClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        #endregion

        #region Public Class implementation
        public GetVoucherTypeResult Get(Expression<Func<VoucherType, bool>> predicate,Guid identityWorkID)
        {
            var manager = VoucherTypeManager.Instance;
            // The params object is the manager's only input, so both the predicate and
            // IdentityWorkID must be set on it.
            GetVoucherTypeParams getParams = new GetVoucherTypeParams();
            getParams.predicate = predicate;
            getParams.IdentityWorkID = identityWorkID;
            GetVoucherTypeResult functionResult = manager.Get(getParams);
            return functionResult;
        }

         public GetVoucherTypeResult GetAll()
        {
            var manager = VoucherTypeManager.Instance;
            // GetAll takes no filter, so the set returned depends entirely on the manager.
            var functionResult = manager.GetAll(); 
            return functionResult;
        }

        public VoucherType GetByID(string code)
        {
            var manager = VoucherTypeManager.Instance;
            var functionResult = manager.GetByID(code);
            return functionResult;
        }

        #endregion

    }
}
