/*
 * Client-side entry point for tag relationships: every instance method passes its arguments
 * unchanged to an adapter resolved once in the constructor and returns what the adapter returns.
 * Two static helpers build TagRelationships records from client data without touching the adapter.
 * Each generated record gets a fresh ID and carries the identity-work ID as both company and user,
 * so callers that build records themselves must run them through these helpers to get that
 * stamping. The adapter kind is fixed for the life of an instance.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Cliente de TagRelationship: delega en el adaptador (Local o Proxy).
    /// </summary>
    public class TagRelationshipsClient : ITagRelationshipsClient
    {
        /// <summary>
        /// Assigned only in the constructor; every instance method dereferences it directly.
        /// </summary>
        private ITagRelationshipsClient clientAdapter = null;

        /// <summary>
        /// The adapter is looked up from this object's runtime type and the chosen kind, which
        /// defaults to Local.
        /// </summary>
        public TagRelationshipsClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ITagRelationshipsClient>(GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Genera las relaciones de cada etiqueta con las entidades a relacionar.
        /// </summary>
        public static List<TagRelationships> GenerateTagRelationships(List<TagRelationClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            // Flattens the input into one record per entity in each relation's ToRelate, all with
            // that relation's TagId. For example, two relations with 3 and 2 entities give 5
            // records, ordered by relation and then by entity.
            return relations.SelectMany(relation => relation.ToRelate.Select(entity => GenerateTagRelation(relation.TagId, entity, identityWorkID, instanceID))).ToList();
        }

        /// <summary>
        /// Genera las relaciones con el nombre de su etiqueta.
        /// </summary>
        public static List<TagRelationWithTagName> GenerateTagRelationWithTag(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            // Keeps one wrapper per input with its TagName and Description. The inner records get
            // Guid.Empty as TagID, so the tag is identified only by the wrapper's TagName.
            return relations.Select(relation => new TagRelationWithTagName
            {
                TagName = relation.TagName,
                Description = relation.Description,
                ToRelate = relation.ToRelate.Select(entity => GenerateTagRelation(Guid.Empty, entity, identityWorkID, instanceID)).ToList()
            }).ToList();
        }

        /// <summary>
        /// ExternalID is the related entity's own ID and TypeEntityID its TagRelationId. A new Guid
        /// is drawn on each call, so generating twice from the same entity gives two distinct
        /// records.
        /// </summary>
        private static TagRelationships GenerateTagRelation(Guid tagId, ITagRelation entity, Guid identityWorkID, Guid instanceID)
        {
            return new TagRelationships
            {
                ID = Guid.NewGuid(),
                TagID = tagId,
                ExternalID = entity.ID,
                TypeEntityID = entity.TagRelationId,
                company = identityWorkID,
                InstanceID = instanceID,
                user = identityWorkID
            };
        }

        /// <summary>
        /// Returns the adapter's result as is; the static generator above is not called on this
        /// path.
        /// </summary>
        public CreateTagRelationWithTagResult CreateWithTag(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.CreateWithTag(relations, identityWorkID, instanceID);
        }

        /// <summary>
        /// Returns void, so unlike CreateWithTag the caller gets no result or status back.
        /// </summary>
        public void CreateWithTagAsync(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            clientAdapter.CreateWithTagAsync(relations, identityWorkID, instanceID);
        }

        public CreateTagRelationResult Create(List<TagRelationClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.Create(relations, identityWorkID, instanceID);
        }

        public DeleteTagRelationResult Delete(Guid tagId, List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.Delete(tagId, externalIds, identityWorkID, instanceID);
        }

        /// <summary>
        /// The only paged relation read besides Get and GetRelatedEntitiesByTagName.
        /// </summary>
        public GetRelatedEntitiesResult GetRelatedEntities(List<Guid> tagIds, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            return clientAdapter.GetRelatedEntities(tagIds, identityWorkID, instanceID, paging);
        }

        /// <summary>
        /// Takes the same arguments as GetRelatedEntitiesByTypeSummary below; the two differ only
        /// in the result type.
        /// </summary>
        public GetRelatedEntitiesByTypeResult GetRelatedEntitiesByType(List<Guid> tagIds, List<TagRelationTypeFilter> filtertype, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetRelatedEntitiesByType(tagIds, filtertype, identityWorkID, instanceID);
        }

        public GetRelatedEntitiesByTypeSummaryResult GetRelatedEntitiesByTypeSummary(List<Guid> tagIds, List<TagRelationTypeFilter> filtertype, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetRelatedEntitiesByTypeSummary(tagIds, filtertype, identityWorkID, instanceID);
        }

        public GetTagByExternalIdResult GetTagByExternalId(Guid externalID, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetTagByExternalId(externalID, identityWorkID, instanceID);
        }

        /// <summary>
        /// The filter travels as an expression tree rather than a compiled delegate, so the adapter
        /// receives the predicate's structure.
        /// </summary>
        public GetTagRelationshipsResult Get(Expression<Func<TagRelationships, bool>> expression, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            return clientAdapter.Get(expression, identityWorkID, instanceID, paging);
        }

        public RelateWithTagResult RelateWithTag(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.RelateWithTag(entity, tags, identityWorkID, instanceID);
        }

        /// <summary>
        /// Like CreateWithTagAsync, it returns nothing to the caller.
        /// </summary>
        public void RelateWithTagAsync(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID)
        {
            clientAdapter.RelateWithTagAsync(entity, tags, identityWorkID, instanceID);
        }

        public DeleteAllByExternalIDTagResult DeleteAllByExternalID(List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.DeleteAllByExternalID(externalIds, identityWorkID, instanceID);
        }

        /// <summary>
        /// The paging argument comes before the identity-work and instance IDs here, unlike
        /// GetRelatedEntities and Get, so positional calls must follow this order.
        /// </summary>
        public GetRelatedEntitiesByTagNameResult GetRelatedEntitiesByTagName(List<string> tags, PagingParams paging, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetRelatedEntitiesByTagName(tags, paging, identityWorkID, instanceID);
        }

        public GetTagNameByExternalIdResult GetTagNameByExternalId(List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetTagNameByExternalId(externalIds, identityWorkID, instanceID);
        }
    }
}
