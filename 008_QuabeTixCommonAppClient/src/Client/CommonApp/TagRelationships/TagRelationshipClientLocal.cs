/*
 * Serves tag relationship requests in-process by filling a parameter object for each call and
 * handing it to the shared TagRelationshipsManager singleton, instead of going over a remote
 * channel. Every method wraps its work in a System.Transactions scope built from
 * TransactionHelper.TransactionOptions. Write operations call Complete before returning so the
 * manager's changes commit. Read operations never call Complete. The two async void entry points
 * reuse the synchronous write methods through private Task-returning helpers and only trace
 * failures.
 */
using LanvoDor.CommonApp.Core;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Implements ITagRelationshipsClient against the local manager. Each call carries
    /// identityWorkID and instanceID through to the parameter object unchanged, so scoping by work
    /// identity and instance is left to the manager.
    /// </summary>
    public class TagRelationshipsClientLocal : ITagRelationshipsClient
    {
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// Stores the header passed by the caller; the methods below build their manager parameters
        /// without it.
        /// </summary>
        public TagRelationshipsClientLocal(
            string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }


        #region private methods

        #endregion

        #region public metods


        /// <summary>
        /// Turns client-side relation data into manager relations and creates them in one
        /// transaction, returning the manager's result as is.
        /// </summary>
        public CreateTagRelationResult Create(List<TagRelationClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            // The TransactionScope(TransactionOptions) constructor uses
            // TransactionScopeOption.Required. It joins an ambient transaction if one exists, so a
            // caller's outer scope decides the final commit.
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;

                CreateTagRelationParams toSend = new CreateTagRelationParams();
                // The static helper on TagRelationshipsClient receives the same identity and
                // instance IDs as the parameter object, so every generated relation is stamped
                // consistently with the request.
                toSend.ToRelate = TagRelationshipsClient.GenerateTagRelationships(relations, identityWorkID, instanceID);
                toSend.IdentityWorkID = identityWorkID;
                toSend.InstanceID = instanceID;

                CreateTagRelationResult result = manager.Create(toSend);
                // Complete is reached only if the manager call returns. If it throws, the scope is
                // disposed uncompleted and the transaction is rolled back.
                scope.Complete();
                return result;
            }
        }
        

        /// <summary>
        /// Same shape as Create, but for relations that carry their tag data along. The conversion
        /// goes through GenerateTagRelationWithTag and the call to manager.CreateWithTag.
        /// </summary>
        public CreateTagRelationWithTagResult CreateWithTag(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;

                CreateTagRelationWithTagParams toSend = new CreateTagRelationWithTagParams();
                // The converted list goes into Relations here, whereas Create fills ToRelate. The
                // two parameter types are not interchangeable.
                toSend.Relations = TagRelationshipsClient.GenerateTagRelationWithTag(relations, identityWorkID, instanceID);
                toSend.IdentityWorkID = identityWorkID;
                toSend.InstanceID = instanceID;

                CreateTagRelationWithTagResult result = manager.CreateWithTag(toSend);
                scope.Complete();
                return result;
            }
        }

        /// <summary>
        /// Removes relations of one tag for the given external IDs, committing on success.
        /// </summary>
        public DeleteTagRelationResult Delete(Guid tagId, List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                DeleteTagRelationParams parameters = new DeleteTagRelationParams();
                parameters.TagId = tagId;
                parameters.ExternalIds = externalIds;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;

                // The manager method is DeleteByTagId, so the tag ID is the primary selector and
                // externalIds narrows which links go.
                DeleteTagRelationResult result = manager.DeleteByTagId(parameters);
                scope.Complete();
                return result;
            }
        }

        /// <summary>
        /// Paged lookup of entities linked to any of the given tags. The paging object is forwarded
        /// untouched.
        /// </summary>
        public GetRelatedEntitiesResult GetRelatedEntities(List<Guid> tagIds, Guid identityWorkID, Guid instanceID,
            PagingParams paging)
        {
            // The scope is never completed. When the using block exits after the return value is
            // computed, the transaction ends without committing.
            using (new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                GetRelatedEntitiesParams parameters = new GetRelatedEntitiesParams();
                parameters.TagIds = tagIds;
                parameters.Paging = paging;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;

                return manager.GetRelatedEntities(parameters);
            }
        }

        /// <summary>
        /// Like GetRelatedEntities but without paging, restricted to the relation types listed in
        /// filtertype.
        /// </summary>
        public GetRelatedEntitiesByTypeResult GetRelatedEntitiesByType(List<Guid> tagIds, List<TagRelationTypeFilter> filtertype, Guid identityWorkID, Guid instanceID)
        {
            using (new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                GetRelatedEntitiesByTypeParams parameters = new GetRelatedEntitiesByTypeParams();
                parameters.TagIds = tagIds;
                parameters.FilterTypes = filtertype;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;

                return manager.GetRelatedEntitiesByType(parameters);
            }
        }

        /// <summary>
        /// Summary variant of the type-filtered lookup, taking the same inputs as
        /// GetRelatedEntitiesByType.
        /// </summary>
        public GetRelatedEntitiesByTypeSummaryResult GetRelatedEntitiesByTypeSummary(List<Guid> tagIds, List<TagRelationTypeFilter> filtertype, Guid identityWorkID, Guid instanceID)
        {
            using (new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                GetRelatedEntitiesByTypeSummaryParams parameters = new GetRelatedEntitiesByTypeSummaryParams();
                // This parameter type names its list property TagId, singular, yet it receives the
                // whole tagIds list.
                parameters.TagId = tagIds;
                parameters.FilterTypes = filtertype;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;

                return manager.GetRelatedEntitiesByTypeSummary(parameters);
            }
        }

        /// <summary>
        /// Looks up the tag attached to a single external entity ID.
        /// </summary>
        public GetTagByExternalIdResult GetTagByExternalId(Guid externalID, Guid identityWorkID, Guid instanceID)
        {
            using (new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                GetTagByExternalIdParams parameters = new GetTagByExternalIdParams();
                // The external entity ID is passed in the generic ID property of the parameter
                // object.
                parameters.ID = externalID;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;
                return manager.GetTagByExternalId(parameters);
            }
        }

        /// <summary>
        /// Query by arbitrary LINQ expression over TagRelationships, paged. The expression tree is
        /// handed to the manager unevaluated, so whether it can be translated depends on the
        /// manager's data access.
        /// </summary>
        public GetTagRelationshipsResult Get(System.Linq.Expressions.Expression<Func<TagRelationships, bool>> expression, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            using (new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                GetTagRelationshipsParams parameters = new GetTagRelationshipsParams();
                // Assigned as an Expression rather than a compiled delegate, so the manager
                // receives the predicate as a tree.
                parameters.Expression = expression;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;
                parameters.Paging = paging;
                return manager.Get(parameters);
            }                
        }

        /// <summary>
        /// Fire-and-forget wrapper around CreateWithTag. Being async void, the caller gets no task,
        /// no result and no exception. Any failure is only written to the trace log.
        /// </summary>
        public async void CreateWithTagAsync(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            try
            {
                using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
                {
                    // CreateWithTagAsyncImpl contains no await, so this call runs synchronously on
                    // the calling thread and returns an already-completed task. The inner scopes
                    // join the one opened here.
                    await CreateWithTagAsyncImpl(relations, identityWorkID, instanceID);
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the nested scopes or the manager end here. The outer scope has
                // already been disposed uncompleted by then, so the work is rolled back.
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a third nested scope around CreateWithTag. Because all the scopes join one ambient
        /// transaction, only the outermost Complete actually allows the commit.
        /// </summary>
        async System.Threading.Tasks.Task<CreateTagRelationWithTagResult> CreateWithTagAsyncImpl(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                // Delegates straight to the synchronous method, which opens and completes its own
                // scope as well.
                CreateTagRelationWithTagResult result = CreateWithTag(relations, identityWorkID, instanceID);
                scope.Complete();
                return result;
            }
        }

        /// <summary>
        /// Links one entity to a list of tags, sending the entity's ID and its TagRelationId as the
        /// type, then commits.
        /// </summary>
        public RelateWithTagResult RelateWithTag(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID)
        {
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                RelateWithTagParams toSend = new RelateWithTagParams();
                // The entity is dereferenced without a check, so a null entity throws here before
                // any manager call and the scope rolls back.
                toSend.EntityId = entity.ID;
                toSend.TypeId = entity.TagRelationId;
                toSend.Tags = tags;
                toSend.IdentityWorkID = identityWorkID;
                toSend.InstanceID = instanceID;

                RelateWithTagResult result = manager.RelateWithTag(toSend);
                scope.Complete();
                return result;
            }
        }

        /// <summary>
        /// Fire-and-forget counterpart of RelateWithTag with the same behaviour as
        /// CreateWithTagAsync: no awaitable result, and errors only traced.
        /// </summary>
        public async void RelateWithTagAsync(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID)
        {
            try
            {
                using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
                {
                    await RelateWithTagAsyncImpl(entity, tags, identityWorkID, instanceID);
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs RelateWithTag synchronously inside another joined scope and wraps the result in a
        /// completed task.
        /// </summary>
        async System.Threading.Tasks.Task<RelateWithTagResult> RelateWithTagAsyncImpl(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID)
        {
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                RelateWithTagResult result = RelateWithTag(entity, tags, identityWorkID, instanceID);
                scope.Complete();
                return result;
            }
        }

        /// <summary>
        /// Deletes every tag relation for the listed external IDs regardless of tag, committing on
        /// success.
        /// </summary>
        public DeleteAllByExternalIDTagResult DeleteAllByExternalID(List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                DeleteAllByExternalIDTagParams parameters = new DeleteAllByExternalIDTagParams();
                parameters.ExternalIds = externalIds;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;

                DeleteAllByExternalIDTagResult result = manager.DeleteAllByExternalID(parameters);
                scope.Complete();
                return result;
            }
        }

        /// <summary>
        /// Paged lookup of related entities by tag name strings instead of tag IDs.
        /// </summary>
        public GetRelatedEntitiesByTagNameResult GetRelatedEntitiesByTagName(List<String> tags, PagingParams paging, Guid identityWorkID, Guid instanceID)
        {
            using (new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                GetRelatedEntitiesByTagNameParams parameters = new GetRelatedEntitiesByTagNameParams();
                parameters.Tags = tags;
                parameters.Paging = paging;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;

                return manager.GetRelatedEntitiesByTagName(parameters);
            }
        }

        /// <summary>
        /// Fetches tag names for a batch of external IDs in one manager call.
        /// </summary>
        public GetTagNameByExternalIdResult GetTagNameByExternalId(List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            using (new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                TagRelationshipsManager manager = TagRelationshipsManager.Instance;
                GetTagNameByExternalIdParams parameters = new GetTagNameByExternalIdParams();
                parameters.ExternalIds = externalIds;
                parameters.IdentityWorkID = identityWorkID;
                parameters.InstanceID = instanceID;

                return manager.GetTagNameByExternalId(parameters);
            }
        }
        #endregion
    }
}
