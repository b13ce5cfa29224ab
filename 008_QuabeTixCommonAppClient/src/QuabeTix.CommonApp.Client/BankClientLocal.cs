/*
 * Serves the bank operations in-process through the BankManager singleton, each inside its own
 * TransactionScope made from TransactionHelper.TransactionOptions. Every method wraps its list,
 * filter or paging plus the work ID into the matching parameter object. The writing methods,
 * Create, CreateBulk, Update, Delete and UpdateImport, call Complete before returning, so their
 * work is committed when the scope is disposed; Get and GetAll return from inside the scope
 * without Complete. CreateBulk and UpdateImport are served here, while the proxy throws for them.
 */
using LanvoDor.CommonApp.Core;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Transactions;

namespace QuabeTix.CommonApp.Client
{
    public class BankClientLocal : IBankClient
    {
        private string _authorizationHeader = string.Empty;

        public BankClientLocal(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
        }

        public CreateBankResult Create(List<QuabeTix.CommonApp.Schema.Bank> toCreate, Guid identityWorkID)
        {
            using (TransactionScope scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var result = BankManager.Instance.Create(new CreateBankParams() { Bank = toCreate, IdentityWorkID = identityWorkID });
                // Complete has to come after the manager call and before the return; if Create
                // throws, the scope is disposed uncompleted and the transaction is rolled back.
                scope.Complete();
                return result;
            }
        }

        public CreateBankResult CreateBulk(List<QuabeTix.CommonApp.Schema.Bank> toCreate, Guid identityWorkID)
        {
            using (TransactionScope scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                // Uses the same CreateBankParams shape as Create; only the manager entry point
                // differs.
                var result = BankManager.Instance.CreateBulk(new CreateBankParams() { Bank = toCreate, IdentityWorkID = identityWorkID });
                scope.Complete();
                return result;
            }
        }

        public UpdateBankResult Update(List<QuabeTix.CommonApp.Schema.Bank> toUpdate, Guid identityWorkID)
        {
            using (TransactionScope scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var result = BankManager.Instance.Update(new UpdateBankParams() { Bank = toUpdate, IdentityWorkID = identityWorkID });
                scope.Complete();
                return result;
            }
        }

        public GetBankResult Get(Expression<Func<QuabeTix.CommonApp.Schema.Bank, bool>> expression, Guid identityWorkID)
        {
            using (TransactionScope scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                // No Complete here: the scope is disposed without committing as the return leaves,
                // after the manager has produced the result.
                return BankManager.Instance.Get(new GetBankParams() { Expression = expression, IdentityWorkID = identityWorkID });
            }
        }

        public GetBankResult GetAll(PagingParams paging, Guid identityWorkID)
        {
            using (TransactionScope scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                // Paging is passed on as given, so what a null PagingParams does depends on the
                // manager.
                return BankManager.Instance.GetAll(new GetAllBankParams() { Paging = paging, IdentityWorkID = identityWorkID });
            }
        }

        public DeleteBankResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            using (TransactionScope scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                // The id list goes in as BankIds by reference; an empty list is passed on
                // unchanged.
                var result = BankManager.Instance.Delete(new DeleteBankParams() { BankIds = toDelete, IdentityWorkID = identityWorkID });
                scope.Complete();
                return result;
            }
        }

        public QuabeTix.CommonApp.Schema.UpdateBankResult UpdateImport(System.Collections.Generic.List<QuabeTix.CommonApp.Schema.Bank> toUpdate, System.Guid identityWorkID)
        {
            using (TransactionScope scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                // Reuses UpdateBankParams, so callers build the same input as for Update and only
                // the manager method differs.
                var result = BankManager.Instance.UpdateImport(new UpdateBankParams() { Bank = toUpdate, IdentityWorkID = identityWorkID });
                scope.Complete();
                return result;
            }
        }
    }
}
