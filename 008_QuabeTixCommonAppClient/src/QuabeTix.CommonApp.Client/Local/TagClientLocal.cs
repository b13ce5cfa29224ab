/*
 * Runs tag operations in-process by calling the shared TagManager instance directly instead of
 * going over the network. Each method packs its arguments into the manager's matching params
 * object and returns the manager's result unchanged. Every call runs inside a TransactionScope
 * built from TransactionHelper.TransactionOptions. Create, Update and Delete call Complete before
 * leaving the scope, so their changes commit. The four read methods never call Complete, so
 * disposing their scope rolls back any transaction it started.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.CommonApp.Core;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Transactions;
using LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonApp.Client
{
    public class TagClientLocal : ITagClient
    {
        private string _authorizationHeader = string.Empty;   

        public TagClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;           
        }

        public CreateTagResult Create(List<Tag> toCreate, Guid identityWorkID, Guid instanceID)
        {            
            // If the manager throws, Complete is never reached, and disposing the scope rolls back
            // whatever the create had written.
            using (var transactionScope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var Core = TagManager.Instance;
                var result = Core.Create(new CreateTagParams() { Tags = toCreate, IdentityWorkID = identityWorkID, InstanceID = instanceID });
                // Complete has to run before the using block disposes the scope. Returning from
                // inside the block still disposes the scope after Complete, so the creation
                // commits.
                transactionScope.Complete();
                return result;
            }
        }

        public UpdateTagResult Update(List<Tag> toUpdate, Guid identityWorkID, Guid instanceID)
        {
            // This follows the same pattern as Create: an exception from the manager skips
            // Complete, and the update is rolled back when the scope is disposed.
            using (var transactionScope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var Core = TagManager.Instance;
                var result = Core.Update(new UpdateTagParams() { Tags = toUpdate, IdentityWorkID = identityWorkID, InstanceID = instanceID });
                transactionScope.Complete();
                return result;
            }
        }

        /// <summary>
        /// The filter expression and paging are passed through untouched. Because this read never
        /// calls Complete, it must not be relied on to persist any change it causes.
        /// </summary>
        public GetTagResult Get(Expression<Func<Tag, bool>> expression, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            using (var transactionScope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var Core = TagManager.Instance;
                var result = Core.Get(new GetTagParams() { Expression = expression, IdentityWorkID = identityWorkID, InstanceID = instanceID, Paging = paging });
                return result;
            }
        }

        public DeleteTagResult Delete(List<Guid> toDelete, Guid identityWorkID, Guid instanceID)
        {
            // An exception from the manager skips Complete, so none of the listed deletions
            // commit.
            using (var transactionScope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var Core = TagManager.Instance;
                var result = Core.Delete(new DeleteTagParams() { TagIds = toDelete, IdentityWorkID = identityWorkID, InstanceID = instanceID });
                transactionScope.Complete();
                return result;
            }
        }

        public GetTagByIdResult GetById(List<Guid> Ids, Guid identityWorkID, Guid instanceID)
        {
            using (var transactionScope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var Core = TagManager.Instance;
                // The interface method GetById maps to the manager's GetByIds. The whole ID list
                // goes to the manager in one call.
                var result = Core.GetByIds(new GetTagByIdParams() { Ids = Ids, IdentityWorkID = identityWorkID, InstanceID = instanceID });
                return result;
            }
        }

        public GetTagByNameResult GetByName(List<String> names, Guid identityWorkID, Guid instanceID)
        {
            using (var transactionScope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var Core = TagManager.Instance;
                // All names are sent to the manager in one request. Any matching, missing-name or
                // duplicate handling happens inside the manager.
                var result = Core.GetByNames(new GetTagByNameParams() { Names = names, IdentityWorkID = identityWorkID, InstanceID = instanceID });
                return result;
            }
        }

        public GetAllTagResult GetAll(PagingParams paging, Guid identityWorkID, Guid instanceID)
        {
            using (var transactionScope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                var Core = TagManager.Instance;
                // Paging is forwarded as given. This scope is not completed either, like the other
                // reads.
                var result = Core.GetAll(new GetAllTagParms() { Paging = paging, IdentityWorkID = identityWorkID, InstanceID = instanceID });
                return result;
            }
        }
    }
}
