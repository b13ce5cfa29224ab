/*
 * Runs certificate operations in-process against CertManager.Instance, each inside a
 * TransactionScope built from TransactionHelper.TransactionOptions. Create hands back the
 * manager's own result. Update and Delete return new empty result objects once the manager call
 * has finished, and Get wraps the list the manager finds.
 */
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Transactions;

namespace QuabeTix.CommonApp.Client {
    public class CertClientLocal : ICertClient {
        private string _authorizationHeader = string.Empty;

        public CertClientLocal(string authorizationHeader) {
            this._authorizationHeader = authorizationHeader;
        }

        public CreateCertResult Create(List<Cert> toCreate, Guid identityWorkID) {
            // scope.Complete runs before the return, so the work commits when the using block
            // disposes the scope. If CreateCert throws, Complete is skipped and the transaction
            // rolls back on dispose.
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions)) {
                var manager = CertManager.Instance;
                var createResult = manager.CreateCert(toCreate, identityWorkID);
                scope.Complete();
                return createResult;
            }
        }

        public UpdateCertResult Update(List<Cert> toUpdate, Guid identityWorkID) {
            try {
                using (var scope = new TransactionScope(TransactionHelper.TransactionOptions)) {
                    var manager = CertManager.Instance;

                    // Anything manager.Update returns is not used; success is signalled by
                    // reaching the return below without an exception.
                    manager.Update(toUpdate, identityWorkID);
                    scope.Complete();
                }

                return new UpdateCertResult();
            } catch (Exception e) {
                throw new System.Exception(e.Message);
            }
        }

        public GetCertResult Get(Expression<Func<Cert, bool>> expression, Guid identityWorkID) {
            using (var scope = new TransactionScope(TransactionHelper.TransactionOptions)) {
                var manager = CertManager.Instance;
                // The three nulls fill optional positions of Find, and only the expression and
                // identity-work id are supplied. This scope is disposed without Complete, so
                // nothing done inside it is committed.
                var list = manager.Find(expression, null, null, null, identityWorkID);

                return new GetCertResult {
                    cert = list,
                };
            }

        }

        public DeleteCertResult Delete(List<Guid> toDelete, Guid identityWorkID) {
            try {
                using (var scope = new TransactionScope(TransactionHelper.TransactionOptions)) {
                    var manager = CertManager.Instance;
                    // The new DeleteCertResult is returned from inside the using block after
                    // Complete, so the commit on dispose happens before the caller receives it.
                    manager.Delete(toDelete, identityWorkID);
                    scope.Complete();
                    return new DeleteCertResult();
                }
            } catch (Exception e) {
                throw new System.Exception(e.Message);
            }

        }
    }
}
