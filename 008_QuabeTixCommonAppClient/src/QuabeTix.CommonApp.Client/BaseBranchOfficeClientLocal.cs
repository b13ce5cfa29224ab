/*
 * Serves branch-office create, update, delete and query requests in-process. Each method packs its
 * arguments into the matching params object and hands it to BranchOfficeBaseManager.Instance, then
 * returns the manager's result unchanged. It implements the same IBaseBranchOfficeClient contract
 * as BaseBranchOfficeClientProxy and builds the same params types, so callers can switch between
 * an in-process call and a REST call without changing call sites.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Core;
using System.Transactions;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client {
    public class BaseBranchOfficeClientLocal : IBaseBranchOfficeClient {
        private string _authorizationHeader = string.Empty;

        public BaseBranchOfficeClientLocal(string authorizationHeader) {
            this._authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// The whole list goes to the manager in one params object, so any per-item handling or
        /// validation happens inside the manager, not here.
        /// </summary>
        public CreateBaseBranchOfficeResult Create(List<BranchOffice> toCreate, Guid identityWorkID) {

            var branchOfficeManager = BranchOfficeBaseManager.Instance;
            var parameters = new CreateBaseBranchOfficeParams() {
                BranchOffice = toCreate,
                IdentityWorkID = identityWorkID,
            };

            var createResult = branchOfficeManager.Create(parameters);
            return createResult;
        }

        public UpdateBaseBranchOfficeResult Update(List<BranchOffice> toUpdate, Guid identityWorkID) {

            var branchOfficeManager = BranchOfficeBaseManager.Instance;
            var parameters = new UpdateBaseBranchOfficeParams() {
                BranchOffice = toUpdate,
                IdentityWorkID = identityWorkID,
            };

            return branchOfficeManager.Update(parameters);
        }

        /// <summary>
        /// Deletion is by id only, and the ids travel in BranchOfficeIds.
        /// </summary>
        public DeleteBaseBranchOfficeResult Delete(List<Guid> toDelete, Guid identityWorkID) {

            var branchOfficeManager = BranchOfficeBaseManager.Instance;
            var parameters = new DeleteBaseBranchOfficeParams() {
                BranchOfficeIds = toDelete,
                IdentityWorkID = identityWorkID,
            };
            return branchOfficeManager.Delete(parameters);
        }

        /// <summary>
        /// The filter is passed as an expression tree, not a compiled delegate, so the manager
        /// receives it in a form it can inspect. It goes along with the instance, user and
        /// identity-work ids.
        /// </summary>
        public GetBaseBranchOfficeResult Get(Guid instanceID, Guid userID, Guid identityWorkID, Expression<Func<BranchOffice, bool>> expression) {
            var manager = BranchOfficeBaseManager.Instance;

            var parameters = new GetBaseBranchOfficeParams() {
                InstanceID = instanceID,
                IdentityWorkID = identityWorkID,
                Expression = expression,
                UserID = userID
            };
            var result = manager.Get(parameters);
            return result;
        }

        /// <summary>
        /// Takes the same three ids as Get but no filter, and uses GetAllBaseBranchOfficeParams and
        /// manager.GetAll. It still returns the same GetBaseBranchOfficeResult type as Get.
        /// </summary>
        public GetBaseBranchOfficeResult GetAll(Guid instanceID, Guid userID, Guid identityWorkID) {
            var manager = BranchOfficeBaseManager.Instance;

            var parameters = new GetAllBaseBranchOfficeParams() {
                InstanceID = instanceID,
                IdentityWorkID = identityWorkID,
                UserID = userID
            };
            var result = manager.GetAll(parameters);
            return result;
        }
    }
}
