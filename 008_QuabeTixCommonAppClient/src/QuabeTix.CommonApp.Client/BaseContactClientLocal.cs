/*
 * Serves contact requests in-process. Each method fetches ContactBaseManager.Instance, fills the
 * matching params object with the caller's list, ids or filter plus the identity-work id, and
 * returns the manager's result unchanged. It uses the same params types as BaseContactClientProxy,
 * so both implementations of IBaseContactClient describe a request the same way. Unlike
 * CertClientLocal, these methods open no TransactionScope.
 */
using LanvoDor.CommonApp.Core;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;
using System.Transactions;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client {
    public class BaseContactClientLocal : IBaseContactClient {
        private string _authorizationHeader = string.Empty;

        public BaseContactClientLocal(string authorizationHeader) {
            this._authorizationHeader = authorizationHeader;
        }

        public CreateContactResult Create(List<BaseContact> toCreate, Guid identityWorkID) {
            var manager = ContactBaseManager.Instance;
            var parameter = new CreateContactParams();
            parameter.Contact = toCreate;
            parameter.IdentityWorkID = identityWorkID;
            // Create, Update, Get and Delete each return exactly what the manager returns; nothing
            // is checked or wrapped here.
            var resultAction = manager.Create(parameter);

            return resultAction;
        }

        public UpdateContactResult Update(List<BaseContact> toUpdate, Guid identityWorkID) {
            var manager = ContactBaseManager.Instance;
            var parameter = new UpdateContactParams();
            parameter.Contact = toUpdate;
            parameter.IdentityWorkID = identityWorkID;
            var resultAction = manager.Update(parameter);

            return resultAction;
        }

        /// <summary>
        /// Only the expression and the identity-work id are set; unlike the branch-office Get, no
        /// instance or user id is sent.
        /// </summary>
        public GetContactResult Get(Expression<Func<BaseContact, bool>> expression, Guid identityWorkID) {
            var manager = ContactBaseManager.Instance;
            var parameters = new GetContactParams();
            parameters.Expression = expression;
            parameters.IdentityWorkID = identityWorkID;
            var resultAction = manager.Get(parameters);

            return resultAction;
        }

        /// <summary>
        /// ContactIds carries the ids of the contacts to delete.
        /// </summary>
        public DeleteContactResult Delete(List<Guid> toDelete, Guid identityWorkID) {
            var manager = ContactBaseManager.Instance;
            var parameter = new DeleteContactParams();
            parameter.ContactIds = toDelete;
            parameter.IdentityWorkID = identityWorkID;
            var resultAction = manager.Delete(parameter);

            return resultAction;
        }
    }
}
