/*
 * Serves the address operations in-process by handing each call to the AddressBaseManager
 * singleton instead of calling a remote service. Create and Update forward the caller's parameter
 * objects unchanged, while Get and Delete first pack their loose arguments into GetAddressParams
 * and DeleteAddressParams.
 */
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public class BaseAddressClientLocal : IBaseAddressClient
    {
        private string _authorizationHeader = string.Empty;

        public BaseAddressClientLocal(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
        }

        public CreateAddressResult Create(CreateAddressParams toCreate)
        {
            // Each method reads AddressBaseManager.Instance afresh and opens no TransactionScope,
            // unlike the bank and AI local clients, so the manager runs inside whatever ambient
            // transaction the caller has.
            AddressBaseManager addressBaseManager = AddressBaseManager.Instance;

            CreateAddressResult result = addressBaseManager.Create(toCreate);

            return result;
        }

        public UpdateAddressResult Update(UpdateAddressParams toUpdate)
        {
            AddressBaseManager addressBaseManager = AddressBaseManager.Instance;

            UpdateAddressResult result = addressBaseManager.Update(toUpdate);

            return result;

        }

        public GetAddressResult Get(Expression<Func<BaseAddress, bool>> expression, Guid identityWorkID)
        {
            AddressBaseManager addressBaseManager = AddressBaseManager.Instance;

            // The expression tree goes to the manager uncompiled, together with the work ID, so
            // how the filter is evaluated is up to the manager.
            GetAddressParams getParams = new GetAddressParams();
            getParams.Expression = expression;
            getParams.IdentityWorkID = identityWorkID;

            GetAddressResult result = addressBaseManager.Get(getParams);

            return result;
        }

        public DeleteAddressResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            AddressBaseManager addressBaseManager = AddressBaseManager.Instance;

            DeleteAddressParams deleteParams = new DeleteAddressParams();
            // The caller's list is stored by reference, not copied, so an empty list reaches the
            // manager as it is.
            deleteParams.AddressIds = toDelete;
            deleteParams.IdentityWorkID = identityWorkID;

            DeleteAddressResult result = addressBaseManager.Delete(deleteParams);

            return result;
        }
    }
}
