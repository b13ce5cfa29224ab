/*
 * Stores and queries links between tags and entities that live in other services, and checks both
 * ends of each link before writing it. The create paths turn tag names into tag records, reuse any
 * tag already stored under the same name, and create the missing tags. They then validate and
 * write the relations inside one transaction scope, and RelateWithTag also deletes relations the
 * entity no longer lists. Validation checks tag ids locally and asks each entity type's remote
 * service, reached with an ACS token, whether the external ids exist. Read paths group relations
 * by type or by tag, and may call the type services in parallel for entity details or summaries.
 */
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using LanvoDor.Common.Base.Schema.Helpers;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Proxy;
using LanvoDor.LocalStorage;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Security.ACS.Client;
using LanvoDor.Security.ACS.Client.Schema.Entities;
using LanvoDor.Storage.CommonApp.Provider;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.Common.Library.Public;
using System.Transactions;

namespace LanvoDor.CommonApp.Core
{
    /// <summary>
    /// Manager for TagRelationships records. Writes go through base Create, Update and Delete, and
    /// reads go through base Find with company and instance filters. TagManager is called for every
    /// tag lookup or insert.
    /// </summary>
    public class TagRelationshipsManager : RecordBase2<TagRelationships>
    {
     
        /// <summary>
        /// Each access builds a new manager with its own BritevexContext. No state is shared
        /// between callers, and a captured instance is only as long-lived as the caller keeps it.
        /// </summary>
        public static TagRelationshipsManager Instance
        {
            get
            {
                return new TagRelationshipsManager();
            }
        }

        /// <summary>
        /// Application identifier handed to the ACS client's InitialParams whenever a service token
        /// is requested in GetAutorizationHeader.
        /// </summary>
        private static Guid ApplicationId = new Guid("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// Private so that instances come only from Instance. The context must be initialized here
        /// before any repository call made by the base class.
        /// </summary>
        private TagRelationshipsManager() : base()
        {
            this.InitializeContext<BritevexContext>();
        }

        #region Relation Tag-TagRelationships

        /// <summary>
        /// Create the tag Relation.
        /// </summary>
        /// <param name="parameters" type="CreateTagRelationParams">
        /// Parameter object for TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.CreateTagRelationParams.ToRelate">
        /// ToRelate
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.CreateTagRelationParams.IdentityWorkID">
        /// IdentityWorkID
        /// </see>
        /// </param>
        /// <returns>
        /// Return a CreateTagRelationResult 
        /// </returns>
        public CreateTagRelationResult Create(CreateTagRelationParams parameters)
        {         
            // Validation runs first: tag ids must exist, external ids must be confirmed by their
            // type services, and the validator must accept the batch. Nothing is written unless
            // all of these pass. InstanceID is used only by the checks, and the write receives the
            // company id.
            BeforeCreate(parameters.ToRelate, parameters.IdentityWorkID, parameters.InstanceID);
            Create(parameters.ToRelate, parameters.IdentityWorkID);
            return new CreateTagRelationResult();
        }

        /// <summary>
        /// Create the tag Relation.
        /// </summary>
        /// <param name="parameters" type="CreateTagRelationWithTagParams">
        /// Parameter object for TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.CreateTagRelationWithTagParams.Relations">
        /// Relations
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.CreateTagRelationWithTagParams.IdentityWorkID">
        /// IdentityWorkID
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.CreateTagRelationWithTagParams.InstanceID">
        /// InstanceID
        /// </see>
        /// </param>
        /// <returns>
        /// Return a CreateTagRelationWithTagResult with nothing.
        /// </returns>
        /// <example>
        ///<![CDATA[
        ///var parameters = new CreateTagRelationWithTagParams
        ///{
        ///      Relations = new List<TagRelationWithTagName>
        ///      {
        ///         new TagRelationWithTagName()
        ///         {
        ///             TagName = "Tag1",
        ///             Description = "Vacaciones",
        ///             ToRelate = new List<TagRelationships>()
        ///             {
        ///                 new TagRelationships()
        ///                 {
        ///                     ExternalID = new Guid("A3203445-2F90-459F-BADC-A441374F0839"),
        ///                     TypeEntityID = new Guid("941957CC-1BC5-4ECC-85FA-F119D460C9A5"),
        ///                 },
        ///             }
        ///         }
        ///      },   
        ///      IdentityWorkID = identityWorkID,
        ///      InstanceID = instanceId
        /// };
        /// 
        /// CreateTagRelationWithTagResult result = tagRelationshipsManager.CreateWithTag(parameters);
        /// ]]>
        /// </example>
        public CreateTagRelationWithTagResult CreateWithTag(CreateTagRelationWithTagParams parameters)
        {
            // Every listed tag name gets a freshly generated Tag with a new id, and the caller's
            // ToRelate entries are stamped with that id. Names already stored are swapped for the
            // stored tag in ReplaceTagRelationships, so only unknown names keep their generated
            // id.
            var tagRelationWithTag = GenerateRelationWithTagObject(parameters.Relations, parameters.IdentityWorkID, parameters.InstanceID);
            // Blank names are left out of the lookup. If no name remains, GetTagsByName returns
            // null, and both FilterNewTags and ReplaceTagRelationships accept null.
            var dbTags = GetTagsByName(tagRelationWithTag.Where(x => !string.IsNullOrEmpty(x.Tag.Name)).Select(y => y.Tag.Name).ToList(), parameters.IdentityWorkID, parameters.InstanceID);
            // Tags whose name did not match a stored tag, collected before the relations are
            // re-pointed at stored tags.
            var tagToCreate = FilterNewTags(tagRelationWithTag, dbTags);
            // Flattens all ToRelate lists into one list. Entries under a known name now carry the
            // stored tag's id, and the others keep the generated id of a tag about to be created.
            var tagRelationToCrate = ReplaceTagRelationships(tagRelationWithTag, dbTags);

            // Reads inside the scope run at ReadUncommitted isolation.
            var options = new TransactionOptions()
            {
                IsolationLevel = IsolationLevel.ReadUncommitted,
            };
            // RequiresNew opens a transaction separate from any ambient one. If any step throws
            // before Complete, the scope is disposed without completing and the tag inserts and
            // relation inserts are abandoned together.
            using (TransactionScope multiScope = new TransactionScope(TransactionScopeOption.RequiresNew, options))
            {
                // Must come before BeforeCreate, because FindSourceEntities there looks up every
                // relation's TagID. Ids of tags not yet inserted would be reported as unknown
                // sources.
                CreateTags(tagToCreate, parameters.IdentityWorkID, parameters.InstanceID);
                BeforeCreate(tagRelationToCrate, parameters.IdentityWorkID, parameters.InstanceID);
                Create(tagRelationToCrate, parameters.IdentityWorkID);
                multiScope.Complete();
            }
            return new CreateTagRelationWithTagResult();
        }

        /// <summary>
        /// Create a relation between a externalId (other repository identifier) and n Tags. 
        /// If a tag does not exist, one tag must be created.
        /// Relations of the externalId that are not in the given tags are deleted.
        /// </summary>
        /// <param name="parameters" type="RelateWithTagParams">
        /// Parameter object for TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.RelateWithTagParams.EntityId">
        /// EntityId
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.RelateWithTagParams.TypeId">
        /// TypeId
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.RelateWithTagParams.Tags">
        /// Tags
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.RelateWithTagParams.IdentityWorkID">
        /// IdentityWorkID
        /// </see>
        /// </param>
        /// <returns>
        /// Return a RelateWithTagResult with nothing.
        /// </returns>
        public RelateWithTagResult RelateWithTag(RelateWithTagParams parameters)
        {
            // Rejects an empty EntityId or TypeId and a null Tags list before anything is looked
            // up. An empty but non-null Tags list passes.
            ValidateRelateArguments(parameters);
            // Decides when an existing relation and a requested one count as the same link, for
            // both set differences below.
            var comparer = new TagRelationshipsCreateComparer();
            // Builds one relation per tag for the single entity and type, each with a new relation
            // id and a generated tag id.
            var tagRelationWithTag = GenerateRelationWithTagObject(parameters.EntityId, parameters.TypeId, parameters.Tags, parameters.IdentityWorkID, parameters.InstanceID);
            var dbTags = GetTagsByName(tagRelationWithTag.Where(x => !string.IsNullOrEmpty(x.Tag.Name)).Select(y => y.Tag.Name).ToList(), parameters.IdentityWorkID, parameters.InstanceID);
            var tagToCreate = FilterNewTags(tagRelationWithTag, dbTags);

            // Loads all current relations of the entity in this instance, across every type, with
            // default paging so none are cut off.
            var oldTagRelations = GetByExternalIDs(new List<Guid>() { parameters.EntityId }, parameters.IdentityWorkID, parameters.InstanceID);
            var newTagRelations = ReplaceTagRelationships(tagRelationWithTag, dbTags);
            // Only requested links missing from the database are inserted. For example, if the
            // stored links use tags A and B and the request names B and C, only the C link is
            // created.
            var relationsToCreate = newTagRelations.Except(oldTagRelations, comparer).ToList();

            var options = new TransactionOptions()
            {
                IsolationLevel = IsolationLevel.ReadUncommitted,
            };
            List<TagRelationships> relationsToDelete;
            using (TransactionScope multiScope = new TransactionScope(TransactionScopeOption.RequiresNew, options))
            {
                CreateTags(tagToCreate, parameters.IdentityWorkID, parameters.InstanceID);
                // Stored links the request no longer names are removed; in the example above, only
                // A goes. With an empty Tags list, newTagRelations is empty, so all of the
                // entity's relations are deleted.
                relationsToDelete = oldTagRelations.Except(newTagRelations, comparer).ToList();
                // Delete and create are each skipped when their set is empty, so a request that
                // matches the stored state writes nothing except any new tags.
                if(relationsToDelete.Any())
                {
                    Delete(relationsToDelete.Select(x => x.ID).ToList(), parameters.IdentityWorkID);
                }

                if(relationsToCreate.Any())
                {
                    BeforeCreate(relationsToCreate, parameters.IdentityWorkID, parameters.InstanceID);
                    Create(relationsToCreate, parameters.IdentityWorkID);
                }       
                multiScope.Complete();
            }
            var result = new RelateWithTagResult();
            return result;
        }

        /// <summary>
        /// Each failed check is passed to BuildException with its own error code and the offending
        /// value serialized as data.
        /// </summary>
        private void ValidateRelateArguments(RelateWithTagParams parameters)
        {
            if (parameters.EntityId == Guid.Empty) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_EXTERNAL_ID,
                                 TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_EXTERNAL_ID,
                                 parameters.EntityId);
            }
            if (parameters.TypeId == Guid.Empty) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_TYPE_ID,
                                 TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_TYPE_ID,
                                 parameters.TypeId);
            }
            if (parameters.Tags == null) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_TAG_LIST_NULL,
                                 TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_TAG_LIST_NULL,
                                 "Tags");
            }
        }

        /// <summary>
        /// Get the related entities by tag names.
        /// </summary>
        /// <param name="getRelatedEntitiesByTagNameParams">
        /// Parameter object for TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesByTagNameParams.Tags">
        /// Tags [List of string]: A list of tag names.
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesByTagNameParams.IdentityWorkID">
        /// IdentityWorkID [Guid]: the company id
        /// </see>
        /// </param>
        /// <returns>
        /// GetRelatedEntitiesByTagNameResult a list of RelatedDetail.
        /// </returns>
        public GetRelatedEntitiesByTagNameResult GetRelatedEntitiesByTagName(GetRelatedEntitiesByTagNameParams getRelatedEntitiesByTagNameParams)
        {
            // Resolves names to tag records in one TagManager call, then reuses GetRelatedEntities
            // on their ids, passing the caller's paging through.
            var result = new GetRelatedEntitiesByTagNameResult();
            var relatedEntitiesParams = new GetRelatedEntitiesParams();
            var tags = TagManager.Instance.GetByNames(getRelatedEntitiesByTagNameParams.Tags, getRelatedEntitiesByTagNameParams.IdentityWorkID, getRelatedEntitiesByTagNameParams.InstanceID);
            relatedEntitiesParams.TagIds = tags.Select(x => x.ID).ToList();
            relatedEntitiesParams.IdentityWorkID = getRelatedEntitiesByTagNameParams.IdentityWorkID;
            relatedEntitiesParams.InstanceID = getRelatedEntitiesByTagNameParams.InstanceID;
            relatedEntitiesParams.Paging = getRelatedEntitiesByTagNameParams.Paging;
            result.RelatedEntities = GetRelatedEntities(relatedEntitiesParams).RelatedEntities;
            return result;
        }

        /// <summary>
        /// Delete all the Tag Relationships of the given external ids.
        /// </summary>
        /// <param name="deleteAllByExternalIDTagParams">
        /// Parameter object for DeleteAllByExternalIDTag that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.DeleteAllByExternalIDTagParams.ExternalIds">
        /// External Ids [List of Guid]: the external ids.
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.DeleteAllByExternalIDTagParams.IdentityWorkID">
        /// IdentityWorkID [Guid]: the company id
        /// </see>
        /// </param>
        /// <returns>
        /// DeleteAllByExternalIDTagResult Base with nothing for the moment
        /// </returns>
        public DeleteAllByExternalIDTagResult DeleteAllByExternalID(DeleteAllByExternalIDTagParams deleteAllByExternalIDTagParams)
        {
            // Finds the relations of all given ids in this instance. An id with no relations is
            // ignored rather than reported.
            var tagRelationToDelete = GetByExternalIDs(deleteAllByExternalIDTagParams.ExternalIds, deleteAllByExternalIDTagParams.IdentityWorkID, deleteAllByExternalIDTagParams.InstanceID);
            // Delete is called only when something matched, so unknown or already untagged ids are
            // a no-op.
            if(tagRelationToDelete.Any()) {
                Delete(tagRelationToDelete.Select(x => x.ID).ToList(), deleteAllByExternalIDTagParams.IdentityWorkID);
            }
            return new DeleteAllByExternalIDTagResult();
        }

        /// <summary>
        /// Get the tag names.
        /// </summary>
        /// <param name="getTagNameByExternalIdParams">
        /// Parameter object for TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.GetTagNameByExternalIdParams.ExternalIds">
        /// External Ids [List of Guid]: A list of external id.
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.GetTagNameByExternalIdParams.IdentityWorkID">
        /// IdentityWorkID [Guid]: the company id
        /// </see>
        /// </param>
        /// <returns>
        /// GetTagNameByExternalIdResult List of TagRelated.
        /// </returns>
        public GetTagNameByExternalIdResult GetTagNameByExternalId(GetTagNameByExternalIdParams getTagNameByExternalIdParams)
        {
            // The id list is checked by BaseValidator before any query runs.
            BaseValidator<Guid>.ValidateArgumentList(getTagNameByExternalIdParams.ExternalIds, "ExternalIds");
            var tagRelationships = GetByExternalIDs(getTagNameByExternalIdParams.ExternalIds, getTagNameByExternalIdParams.IdentityWorkID, getTagNameByExternalIdParams.InstanceID);
            var result = new GetTagNameByExternalIdResult();
            // When no relation matches, TagsRelated is left as the result object's default and no
            // tag lookup is made.
            if (tagRelationships.Any()) {
                var datatemp = new Dictionary<Guid, List<SimpleTag>>();
                // Grouping by tag lets each tag be fetched once and turned into one SimpleTag,
                // whatever the number of entities carrying it.
                var relationsByTag = tagRelationships.GroupBy(x => x.TagID);
                // Single batched lookup of all involved tags, indexed by id for the loop below.
                var tagsInfo = TagManager.Instance.GetByIds(relationsByTag.Select(y => y.Key).ToList(), getTagNameByExternalIdParams.IdentityWorkID, getTagNameByExternalIdParams.InstanceID).ToDictionary(x => x.ID, v => v);
                foreach (var relation in relationsByTag) {
                    Tag tag = null;
                    var externalIds = relation.Select(x => x.ExternalID).ToList();
                    var tagFound = tagsInfo.TryGetValue(relation.Key, out tag);
                    var arg = new SimpleTag()
                    {
                        Name = tag.Name,
                        Description = tag.Description
                    };

                    // Inverts tag-to-entities into entity-to-tags. For example, relations (T1,E1),
                    // (T1,E2) and (T2,E1) give E1 the tags T1 and T2 and give E2 only T1. The same
                    // SimpleTag object is shared by every entity list it appears in.
                    foreach (var id in externalIds) {
                        if (datatemp.ContainsKey(id)) {
                            List<SimpleTag> val = null;
                            datatemp.TryGetValue(id, out val);
                            val.Add(arg);
                        } else {
                            datatemp.Add(id, new List<SimpleTag> {
                                arg
                            });
                        }
                    }
                }
                // One TagRelated per distinct external id, built from the accumulated map.
                result.TagsRelated = new List<TagRelated>();
                foreach (var item in datatemp) {
                    result.TagsRelated.Add(new TagRelated
                    {
                        ExternalId = item.Key,
                        Tags = item.Value
                    });
                }
            }
            return result;
        }
        #endregion

        #region Support CreateTag

        /// <summary>
        /// Keeps the caller's ToRelate list object rather than copying it, so stamping TagID here
        /// also changes the entries the caller passed in.
        /// </summary>
        private List<TagRelationWithTag> GenerateRelationWithTagObject(List<TagRelationWithTagName> relations, Guid identityWorkID, Guid instanceID)
        {
            var result = new List<TagRelationWithTag>();

            foreach (var item in relations)
            {
                var relationData = new TagRelationWithTag();
                relationData.Tag = GenerateTag(item.TagName, item.Description, identityWorkID, instanceID);
                relationData.ToRelate = item.ToRelate;
                relationData.ToRelate.ForEach(x => x.TagID = relationData.Tag.ID);
                result.Add(relationData);
            }
            return result;
        }

        /// <summary>
        /// Builds one single-entry relation list per tag. Every relation shares the given entity id
        /// and type id and differs only in the tag it points to.
        /// </summary>
        private List<TagRelationWithTag> GenerateRelationWithTagObject(Guid entityId, Guid typeId, List<SimpleTag> relations, Guid identityWorkID, Guid instanceID)
        {
            var result = new List<TagRelationWithTag>();
            foreach (var item in relations) {
                var relationData = new TagRelationWithTag();
                relationData.Tag = GenerateTag(item.Name, item.Description, identityWorkID, instanceID);
                relationData.ToRelate = new List<TagRelationships>
                {
                    GenerateTagRelation(relationData.Tag.ID, entityId, typeId, identityWorkID, instanceID)
                };
                result.Add(relationData);
            }
            return result;
        }

        /// <summary>
        /// Builds an unsaved tag with a new random id and the current UTC time. StatusID is set to
        /// 1, and the company id fills both the company and user fields. Whether it is inserted is
        /// decided later by FilterNewTags.
        /// </summary>
        private Tag GenerateTag(string tagName, string description, Guid identityWorkID, Guid instanceID)
        {
            var tag = new Tag
            {
                ID = Guid.NewGuid(),
                Name = tagName,
                Description = description,
                CreationDate = DateTime.UtcNow,
                StatusID = 1,
                company = identityWorkID,
                InstanceID = instanceID,
                user = identityWorkID
            };
            return tag;
        }

        /// <summary>
        /// Builds an unsaved relation with its own new id. The company id fills both the company
        /// and user fields.
        /// </summary>
        private TagRelationships GenerateTagRelation(Guid tagId, Guid entityId, Guid typeId, Guid identityWorkID, Guid instanceID)
        {
            var tag = new TagRelationships
            {
                ID = Guid.NewGuid(),
                TagID = tagId,
                ExternalID = entityId,
                TypeEntityID = typeId,
                company = identityWorkID,
                InstanceID = instanceID,
                user = identityWorkID
            };
            return tag;
        }

        /// <summary>
        /// Replaces the tag of each relation with the tag of the same name in the database, to avoid duplicate or unique rule errors
        /// </summary>
        /// <param name="relations"></param>
        /// <param name="dbTags"></param>
        private List<TagRelationships> ReplaceTagRelationships(List<TagRelationWithTag> relations, List<Tag> dbTags)
        {
            // With no stored matches, the generated tags and ids stay as they are and the method
            // only flattens.
            if (dbTags != null && dbTags.Any()) //modify all tags of the relation by the equal tags of database
            {
                // Name lookup is case- and culture-sensitive under the default string comparer, so
                // stored tags match only on an exact name.
                var dictionaryTagIds = dbTags.ToDictionary(x => x.Name, y => y);
                foreach (var item in relations) {
                    Tag dbTag = null;
                    var tagName = item.Tag == null ? string.Empty : item.Tag.Name;
                    var isFounded = dictionaryTagIds.TryGetValue(tagName, out dbTag);
                    if (isFounded) {
                        // Swaps in the stored tag and re-points its relations. This keeps a second
                        // tag with an existing name from being inserted and avoids unique-name
                        // errors.
                        item.Tag = dbTag;
                        if (item.ToRelate.Any()) {
                            item.ToRelate.ForEach(x => x.TagID = dbTag.ID);
                        }
                    }
                }
            }

            // The returned list holds the same relation objects held by the relations list, not
            // copies.
            List<TagRelationships> result = new List<TagRelationships>();
            relations.ForEach(x => result.AddRange(x.ToRelate));
            return result;
        }

        /// <summary>
        /// Returns the generated tag of every relation whose name has no stored match. For example,
        /// with stored tags "A" and relations for "A" and "B", only the generated "B" tag is
        /// returned.
        /// </summary>
        private List<Tag> FilterNewTags(List<TagRelationWithTag> relations, List<Tag> dbTags)
        {
            List<Tag> tagsToCreate = new List<Tag>();
            // A null result from GetTagsByName means nothing is stored yet, so every relation's
            // tag is treated as new.
            if (dbTags == null) {
                dbTags = new List<Tag>();
            }
            var dictionaryTagIds = dbTags.ToDictionary(x => x.Name, y => y);
            foreach (var item in relations) {
                Tag dbTag = null;
                var tagName = item.Tag == null ? string.Empty : item.Tag.Name;
                var isFounded = dictionaryTagIds.TryGetValue(tagName, out dbTag);
                if (isFounded == false) {
                    tagsToCreate.Add(item.Tag);
                }
            }
            return tagsToCreate;
        }

        /// <summary>
        /// Returns null instead of querying when there are no names, and callers treat that null as
        /// no stored tags.
        /// </summary>
        private List<Tag> GetTagsByName(List<string> names, Guid identityWorkID, Guid instanceID)
        {
            if (names != null && names.Any())
            {
                return TagManager.Instance.GetByNames(new GetTagByNameParams
                {
                    Names = names,
                    IdentityWorkID = identityWorkID,
                    InstanceID = instanceID
                }).Tags;
            }
            return null;
        }

        /// <summary>
        /// Inserts all new tags in one TagManager call and skips the call for a null or empty list.
        /// </summary>
        private void CreateTags(List<Tag> tags, Guid identityWorkID, Guid instanceID)
        {
            if(tags != null && tags.Any()) {
                TagManager.Instance.Create(new CreateTagParams
                {
                    Tags = tags,
                    IdentityWorkID = identityWorkID,
                    InstanceID = instanceID
                });
            }
        }
        /// <summary>
        /// Shared pre-insert check for the create paths. It loads every stored relation of the same
        /// tags with default paging, then runs the create validator on new against existing. Next
        /// it checks that each tag exists, then that each external id is confirmed by its type's
        /// service. The checks run in this order, so a validator failure is reported before any
        /// remote call is made.
        /// </summary>
        public void BeforeCreate(List<TagRelationships> toRelate, Guid identityWorkID, Guid instanceID)
        {
            var oldTagRelationships = GetByTagId(toRelate.Select(x => x.TagID).ToList(), identityWorkID, instanceID, GetDefaultPaging());
            var tagRelatinvateValidator = new TagRelationshipsCreateValidator();
            var validateTagRelationshipsParams = new ValidateTagRelationshipsParams(toRelate, oldTagRelationships);
            tagRelatinvateValidator.Validate(validateTagRelationshipsParams);
            FindSourceEntities(toRelate, identityWorkID, instanceID);
            FindExternalEntities(toRelate, identityWorkID, instanceID);
        }

        private void AfterCreate(CreateTagRelationWithTagParams parameters)
        {
        }
        #endregion

        #region Update TagRelationship
        
        /// <summary>
        /// Update the given Tag Relationships.
        /// </summary>
        /// <param name="parameters">
        /// Parameter object for Update TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.UpdateTagRelationshipsParams.TagRelationships">
        /// TagRelationships [List of CommonApp.Schema.TagRelationships].
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.UpdateTagRelationshipsParams.IdentityWorkID">
        /// IdentityWorkID [Guid]: the company id
        /// </see>
        /// </param>
        /// <returns>
        /// UpdateTagRelationshipsResult Base with nothing for the moment
        /// </returns>
        public UpdateTagRelationshipsResult Update(UpdateTagRelationshipsParams parameters)
        {
            // Same three checks as creation, but with the update validator, run before the base
            // Update writes the list under the company id.
            BeforeUpdate(parameters);
            Update(parameters.TagRelationships, parameters.IdentityWorkID);
            AfterUpdate(parameters);
            return new UpdateTagRelationshipsResult();
        }

        private void BeforeUpdate(UpdateTagRelationshipsParams parameters)
        {
            // Existing relations for the same tag ids give the validator the stored state to
            // compare the changed records against.
            var oldTagRelationships = GetByTagId(parameters.TagRelationships.Select(x => x.TagID).ToList(), parameters.IdentityWorkID, parameters.InstanceID, GetDefaultPaging());
            var tagRelatinvateValidator = new TagRelationshipsUpdateValidator();
            var validateTagRelationshipsParams = new ValidateTagRelationshipsParams(parameters.TagRelationships, oldTagRelationships);
            tagRelatinvateValidator.Validate(validateTagRelationshipsParams);
            FindSourceEntities(parameters.TagRelationships, parameters.IdentityWorkID, parameters.InstanceID);
            FindExternalEntities(parameters.TagRelationships, parameters.IdentityWorkID, parameters.InstanceID);
        }

        private void AfterUpdate(UpdateTagRelationshipsParams parameters)
        {
        }

        #endregion

        #region Delete TagRelationship

        /// <summary>
        /// Delete the Tag Relationships given in the parameters object.
        /// </summary>
        /// <param name="deleteTagRelationParams">
        /// Parameter object for TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.DeleteTagRelationParams.TagId">
        /// TagId [Guid]: the tag id.
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.DeleteTagRelationParams.ExternalIds">
        /// External Ids [List of Guids]: List of external ids.
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.DeleteTagRelationParams.IdentityWorkID">
        /// IdentityWorkID [Guid]: the company id
        /// </see>
        /// </param>
        /// <returns>
        /// DeleteTagRelationResult Base with nothing.
        /// </returns>
        public DeleteTagRelationResult DeleteByTagId(DeleteTagRelationParams deleteTagRelationParams)
        {
            // BeforeDelete both validates the request and returns the relation record ids. Only
            // those record ids are passed to Delete, not the external ids.
            Delete(BeforeDelete(deleteTagRelationParams), deleteTagRelationParams.IdentityWorkID);
            return new DeleteTagRelationResult();
        }

        /// <summary>
        /// Requires a non-empty TagId, a valid ExternalIds list, and a stored relation between the
        /// tag and every listed external id.
        /// </summary>
        private List<Guid> BeforeDelete(DeleteTagRelationParams parameters)
        {
            if (parameters.TagId == Guid.Empty) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_TAG_ID,
                                 TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_TAG_ID,
                                 parameters.TagId);
            }
            BaseValidator<Guid>.ValidateArgumentList(parameters.ExternalIds, "ExternalIds");
            var oldTagRelationships = GetByTagIdAndExternalIds(parameters.TagId, parameters.ExternalIds, parameters.IdentityWorkID, parameters.InstanceID);
            // No matching relation at all is reported with the full requested id list.
            if (oldTagRelationships == null || !oldTagRelationships.Any()) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_IDS_NOT_FOUNDED,
                                 string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_IDS_NOT_FOUNDED,
                                 parameters.TagId, BaseValidator<object>.GetFormatedGuid(parameters.ExternalIds)),
                                 parameters.ExternalIds);
            } else {
                var dbExternalIds = oldTagRelationships.Select(x => x.ExternalID).ToList();
                // Partial matches report only the ids without a relation. For example, a request
                // for E1 and E2 where only E1 is linked reports E2.
                var notFoundedIds = parameters.ExternalIds.Except(dbExternalIds).ToList();
                if (notFoundedIds.Any()) {
                    BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_IDS_NOT_FOUNDED,
                                    string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_IDS_NOT_FOUNDED,
                                     parameters.TagId, BaseValidator<object>.GetFormatedGuid(notFoundedIds)),
                                     notFoundedIds);
                }
            }
            return oldTagRelationships.Select(x => x.ID).ToList();
        }

        private void AfterDelete(DeleteTagRelationshipsParams parameters)
        {
        }
        #endregion

        #region GetTagRelationships
        /// <summary>
        /// Get the Tag Relationships given in the parameters object.
        /// </summary>
        /// <param name="parameters">
        /// Parameter object for TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.GetTagRelationshipsParams.IdentityWorkID">
        /// IdentityWorkID
        /// </see>
        /// </param>
        /// <returns>
        /// A list of tagRelationships
        /// </returns>
        public GetTagRelationshipsResult Get(GetTagRelationshipsParams parameters)
        {
            // IncludeDetail adds the Tag navigation to the query, and otherwise no related objects
            // are loaded.
            string[] objectsToInclude = parameters.IncludeDetail ? new string[] { "Tag" } : null;
            var result = Find(parameters.Expression, parameters.Paging, null, objectsToInclude, parameters.IdentityWorkID);
            return new GetTagRelationshipsResult { TagRelationships = result };
        }

        /// <summary>
        /// Get the TagRelationships of the given external ids.
        /// </summary>
        /// <param name="externalIDs" type="Guids">
        /// list of the external identifiers.
        /// </param>
        /// <example>
        ///<![CDATA[
        /// var tagList = new List<Guid>(new Guid("91243142-7fe0-463a-8b55-623caa6f7418"));
        /// tagRelationshipsManager.GetByExternalIDs(tagList);
        /// ]]>
        /// </example>
        /// <returns>
        /// List of TagRelationships
        /// </returns>
        public List<TagRelationships> GetByExternalIDs(List<Guid> externalIDs, Guid identityWorkID, Guid instanceID)
        {
            // Matches any of the given external ids within the instance. The company filter comes
            // from Find's identityWorkID argument, and default paging returns every match.
            Expression<Func<TagRelationships, bool>> newExpression = x => externalIDs.Contains(x.ExternalID) && x.InstanceID == instanceID;             
            return Find(newExpression, GetDefaultPaging(), null, null, identityWorkID);
        }

        /// <summary>
        /// Get the related entities found.
        /// </summary>
        /// <param name="getRelatedEntitiesParams">
        /// Parameter object for GetRelatedEntities that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesParams.TagIds">
        /// Tag Ids [List of Guid]: List of tag ids
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesParams.IdentityWorkID">
        /// IdentityWorkID [Guid]: the company id
        /// </see>
        /// </param>
        /// <returns>
        /// GetRelatedEntitiesResult a list of RelatedDetail.
        /// </returns>
        /// <example>
        ///<![CDATA[
        /// var relatedDetailResult = tagRelationManager.GetRelatedEntities(getRelatedEntitiesParams);
        /// ]]>
        /// </example>
        public GetRelatedEntitiesResult GetRelatedEntities(GetRelatedEntitiesParams getRelatedEntitiesParams)
        {
            var result = new GetRelatedEntitiesResult();
            // The tag id list is validated inside GetRelationsByTagId before querying, with the
            // caller's paging applied.
            var oldTagRelationships = GetRelationsByTagId(getRelatedEntitiesParams.TagIds, getRelatedEntitiesParams.IdentityWorkID, getRelatedEntitiesParams.InstanceID, getRelatedEntitiesParams.Paging);
            // RelatedEntities is created only when relations exist. With none, the result keeps
            // its default value and the loop below does nothing.
            if (oldTagRelationships.Any()) {
                result.RelatedEntities = new List<RelatedDetail>();
            }
            var relationsByType = oldTagRelationships.GroupBy(x => x.TypeEntityID);
            // Type metadata for all involved types is resolved in one call. An unknown type id
            // turns into a TagRelationships error in GetTypeInformation.
            var typesInfo = GetTypeInformation(relationsByType.Select(x => x.Key).ToList());
            foreach (var group in relationsByType) {
                var groupResult = new RelatedDetail();
                // One RelatedDetail per entity type, listing the external ids of that type's
                // relations and the type's short name.
                groupResult.RelatedIds = group.Select(x => x.ExternalID).ToList();
                groupResult.TypeID = group.Key;
                groupResult.TypeShortName = typesInfo[group.Key].TypeShortName;
                result.RelatedEntities.Add(groupResult);
            }
            return result;
        }

        private List<TagRelationships> GetRelationsByTagId(List<Guid> tagIds, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            BaseValidator<Guid>.ValidateArgumentList(tagIds, "TagIds");
            return GetByTagId(tagIds, identityWorkID, instanceID, paging);
        }

        /// <summary>
        /// Maps helper failures to two codes. An ArgumentException counts as an unknown type id and
        /// carries its message, and any other exception counts as a type-information failure. The
        /// type id list is attached as data in both cases.
        /// </summary>
        private Dictionary<Guid, TagRelationTypeDetail> GetTypeInformation(List<Guid> typesID)
        {
            Dictionary<Guid, TagRelationTypeDetail> typesInfo = null;
            try
            {
                typesInfo = TagRelationInformationTypeHelper.GetTypeInformation(typesID);
            }
            catch (ArgumentException argEx)
            {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_UKNOWN_TYPE_ID,
                                    string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_UKNOWN_TYPE_ID, argEx.Message),
                                     typesID, argEx);
            }
            catch (Exception ex)
            {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_TYPE_ID_INFORMATION, TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_TYPE_ID_INFORMATION, typesID, ex);
            }
            return typesInfo;
        }

        public List<TagRelationships> GetByTagIdAndType(List<Guid> tagIds, List<Guid> types, Guid identityWorkID, Guid instanceID)
        {
            // Restricts relations to the given tags and types within the instance, returning all
            // matches through default paging.
            Expression<Func<TagRelationships, bool>> newExpression = x => tagIds.Contains(x.TagID) && types.Contains(x.TypeEntityID) && x.InstanceID == instanceID;
            return Find(newExpression, GetDefaultPaging(), null, null, identityWorkID);
        }

        public List<TagRelationships> GetByTagId(List<Guid> tagIds, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            // Uses the caller's paging, unlike the other lookups, so GetRelatedEntities can page.
            // BeforeCreate and BeforeUpdate pass default paging to see every stored relation.
            Expression<Func<TagRelationships, bool>> newExpression = x => tagIds.Contains(x.TagID) && x.InstanceID == instanceID;
            return Find(newExpression, paging, null, null, identityWorkID);
        }

        private List<TagRelationships> GetByTagIdAndExternalIds(Guid TagId, List<Guid> externalIds, Guid companyId, Guid instanceId)
        {
            Expression<Func<TagRelationships, bool>> newExpression = x => x.TagID == TagId && externalIds.Contains(x.ExternalID) && x.InstanceID == instanceId;
            return Find(newExpression, GetDefaultPaging(), null, null, companyId);
        }

        #endregion

        #region GetRelatedEntitiesByType
        /// <summary>
        /// Get the related entities found.
        /// </summary>
        /// <param name="getRelatedEntitiesByTypeParams">
        /// Parameter object for GetRelatedEntitiesByType that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesByTypeParams.TagIds">
        /// Tag Ids [List of Guid]: List of tag ids
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesByTypeParams.FilterTypes">
        /// Filter Types [List of TagRelationTypeFilter]: List of Filter types
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesByTypeParams.IdentityWorkID">
        /// IdentityWorkID [Guid]: the company id
        /// </see>
        /// </param>
        /// <returns>
        /// GetRelatedEntitiesByTypeResult a list of RelatedEntityDetail.
        /// </returns>
        /// <example>
        ///<![CDATA[
        /// var relatedDetailTypeResult = tagRelationManager.GetRelatedEntitiesByType(relatedEntitiesTypeParams);
        /// ]]>
        /// </example>
        public GetRelatedEntitiesByTypeResult GetRelatedEntitiesByType(GetRelatedEntitiesByTypeParams getRelatedEntitiesByTypeParams)
        {
            var result = new GetRelatedEntitiesByTypeResult();
            var groupData = new ConcurrentDictionary<Guid, RelatedEntityDetail>();
            // One filter per entity type that actually has relations to the tags. A type named in
            // FilterTypes with no matching relations produces no call.
            var argumentsToFilter = ProcessFilters(getRelatedEntitiesByTypeParams.TagIds, getRelatedEntitiesByTypeParams.FilterTypes, getRelatedEntitiesByTypeParams.IdentityWorkID, getRelatedEntitiesByTypeParams.InstanceID);
            if (argumentsToFilter.Any()) {
                try {
                    // Each type's remote service is called in parallel. Parallel.ForEach gathers
                    // failures into an AggregateException, which ThrowException unwraps so the
                    // first inner TagRelationshipsException keeps its own code.
                    Parallel.ForEach(new ConcurrentBag<TagFilterArguments>(argumentsToFilter), (filter) =>
                    {
                        // Type ids are unique across filters because ProcessFilters emits one per
                        // type group, so TryAdd does not drop a result.
                        groupData.TryAdd(filter.TypeId, GetRelatedEntitiesByType(filter, getRelatedEntitiesByTypeParams.IdentityWorkID, getRelatedEntitiesByTypeParams.InstanceID));
                    });
                }
                catch (Exception ex) {
                    ThrowException(ex);
                }
                // Values come from a ConcurrentDictionary, so no order between types is
                // guaranteed.
                result.RelatedEntities = groupData.Values.ToList();
            }
            return result;
        }

        /// <summary>
        /// Get the related entities summary found.
        /// </summary>
        /// <param name="getRelatedEntitiesByTypeSummaryParams">
        /// Parameter object for GetRelatedEntitiesByTypeSummary that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesByTypeSummaryParams.FilterTypes">
        /// Filter Types [List of TagRelationTypeFilter]: List of Filter types
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesByTypeSummaryParams.TagId">
        /// Tag Ids [List of Guid]: Tag ids
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.GetRelatedEntitiesByTypeSummaryParams.IdentityWorkID">
        /// IdentityWorkID [Guid]: the company id
        /// </see>
        /// </param>
        /// <returns>
        /// GetRelatedEntitiesByTypeSummaryResult a list of RelatedEntitySummaryDetail.
        /// </returns>
        /// <example>
        ///<![CDATA[
        /// var relatedDetailResult = tagRelationManager.GetRelatedEntitiesByTypeSummary(relatedEntitiesTypeParams);
        /// ]]>
        /// </example>
        public GetRelatedEntitiesByTypeSummaryResult GetRelatedEntitiesByTypeSummary(GetRelatedEntitiesByTypeSummaryParams getRelatedEntitiesByTypeSummaryParams)
        {
            var result = new GetRelatedEntitiesByTypeSummaryResult();
            var groupData = new ConcurrentDictionary<Guid, RelatedEntitySummaryDetail>();
            // Same fan-out as GetRelatedEntitiesByType, but each service is asked for summaries
            // instead of serialized entities.
            var argumentsToFilter = ProcessFilters(getRelatedEntitiesByTypeSummaryParams.TagId, getRelatedEntitiesByTypeSummaryParams.FilterTypes, getRelatedEntitiesByTypeSummaryParams.IdentityWorkID, getRelatedEntitiesByTypeSummaryParams.InstanceID);
            if (argumentsToFilter.Any()) {
                try {
                    Parallel.ForEach(new ConcurrentBag<TagFilterArguments>(argumentsToFilter), (filter) =>
                    {
                        groupData.TryAdd(filter.TypeId, GetRelatedEntitiesByTypeSummary(filter, getRelatedEntitiesByTypeSummaryParams.IdentityWorkID, getRelatedEntitiesByTypeSummaryParams.InstanceID));
                    });
                }
                catch (Exception ex) {
                    ThrowException(ex);
                }
                result.RelatedEntitiesSummary = groupData.Values.ToList();
            }
            return result;
        }

        /// <summary>
        /// Sends the type's external ids, paging and the caller's serialized filter to that type's
        /// GetTagRelatedEntityById endpoint. The answer is returned tagged with the type id and
        /// short name.
        /// </summary>
        private RelatedEntityDetail GetRelatedEntitiesByType(TagFilterArguments filterArgs, Guid identityWorkID, Guid instanceID)
        {
            GetTagRelatedEntityByIdResult result = null;
            var arguments = new GetTagRelatedEntityByIdParams();
            var tagEntityResult = new RelatedEntityDetail();
            arguments.Identifiers = filterArgs.Entities;
            arguments.IdentityWorkID = identityWorkID;
            arguments.InstanceID = instanceID;
            arguments.Paging = filterArgs.Paging;
            arguments.SerilizedArguments = filterArgs.SerializedArguments;       
            result = CallTagRelationService<GetTagRelatedEntityByIdResult, GetTagRelatedEntityByIdParams>(filterArgs.TypeId, filterArgs.ServiceURL, filterArgs.AuthorizationHeader, "GetTagRelatedEntityById", arguments);
            tagEntityResult.TypeShortName = filterArgs.ShortName;
            tagEntityResult.TypeID = filterArgs.TypeId;
            tagEntityResult.SerializedEntities = result.SerializedEntities;
            tagEntityResult.TypeAssemblyName = result.AssemblyTypeName;
            return tagEntityResult;
        }

        /// <summary>
        /// Same request as GetRelatedEntitiesByType, sent to GetTagRelatedEntitySummaryById, and
        /// only the summaries are copied back.
        /// </summary>
        private RelatedEntitySummaryDetail GetRelatedEntitiesByTypeSummary(TagFilterArguments filterArgs, Guid identityWorkID, Guid instanceID)
        {
            GetTagRelatedEntitySummaryByIdResult result = null;
            var arguments = new GetTagRelatedEntitySummaryByIdParams();
            var tagEntityResult = new RelatedEntitySummaryDetail();
            arguments.Identifiers = filterArgs.Entities;
            arguments.IdentityWorkID = identityWorkID;
            arguments.InstanceID = instanceID;
            arguments.Paging = filterArgs.Paging;
            arguments.SerilizedArguments = filterArgs.SerializedArguments;
            result = CallTagRelationService<GetTagRelatedEntitySummaryByIdResult, GetTagRelatedEntitySummaryByIdParams>(filterArgs.TypeId, filterArgs.ServiceURL, filterArgs.AuthorizationHeader, "GetTagRelatedEntitySummaryById", arguments);
            tagEntityResult.TypeShortName = filterArgs.ShortName;
            tagEntityResult.TypeID = filterArgs.TypeId;
            tagEntityResult.EntitiesSummary = result.EntitiesSummary;
            return tagEntityResult;
        }

        /// <summary>
        /// Posts the arguments to the type service and deserializes the JSON reply as T. An empty
        /// reply yields default(T).
        /// </summary>
        private T CallTagRelationService<T, U>(Guid TypeId, string url, string autorizationHeader, string serviceName, U arguments)
        {
            // The endpoint is the type's base URL with the service name appended as text, so the
            // stored ServiceURL must already end where the name belongs. The Uri is built before
            // the try, so a malformed URL surfaces as the Uri exception itself.
            var parameters = new CallServiceParams(autorizationHeader, new Uri(url + serviceName), Guid.NewGuid(), arguments);
            string result;
            try {
                result = ServiceHelper.CallRestService(parameters);
                if (!string.IsNullOrEmpty(result)) {
                    return JsonSerializer.DeserializeObject<T>(result);
                }
            }
            catch (Exception ex) {
                // Any failure in the call or in deserialization becomes a call-service-failure
                // error naming the endpoint and type id. It carries the inner message, or "No
                // message" when that is empty, and the original as inner exception.
                throw new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_CALL_SERVICE_FAILURE, string.Empty,
                     string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_CALL_SERVICE_FAILURE, url + serviceName, TypeId.ToString(), string.IsNullOrEmpty(ex.Message) ? "No message" : ex.Message), ex);
            }
            return default(T);
        }

        /// <summary>
        /// Turns the requested type filters into ready-to-send call arguments. Each argument gets
        /// the type's service URL, short name and a fresh ACS token, plus the external ids related
        /// to the tags and the filter's own serialized expression and paging.
        /// </summary>
        private List<TagFilterArguments> ProcessFilters(List<Guid> tagIds, List<TagRelationTypeFilter> filterTypes, Guid identityWorkID, Guid instanceID)
        {
            var result = new ConcurrentBag<TagFilterArguments>();
            BaseValidator<TagRelationTypeFilter>.ValidateArgumentList(filterTypes, "TagIds");
            BaseValidator<TagRelationTypeFilter>.ValidateArgumentList(filterTypes, "FilterTypes");
            var typeIds = filterTypes.GroupBy(x => x.TypeID);
            var typesInfo = new ConcurrentDictionary<Guid, TagRelationTypeDetail>(GetTypeInformation(typeIds.Select(x => x.Key).ToList()));
            // Keyed by TypeID, so each type may appear only once in FilterTypes; ToDictionary
            // throws on a repeated key.
            var filterTypesMap = new ConcurrentDictionary<Guid, TagRelationTypeFilter>(filterTypes.ToDictionary(key => key.TypeID, v => v));
            // One query fetches all relations of the tags restricted to the requested types. The
            // grouping below then creates one filter per type present.
            var relations = GetByTagIdAndType(tagIds, typeIds.Select(x => x.Key).ToList(), identityWorkID, instanceID);
            if (relations.Any()) {
                try {
                    // Groups are processed in parallel because each one logs in to ACS for its
                    // token. The results go into a ConcurrentBag, so their order is not fixed.
                    Parallel.ForEach(new ConcurrentBag<IGrouping<Guid, TagRelationships>>(relations.GroupBy(x => x.TypeEntityID)), (group) =>
                    {
                        var filter = new TagFilterArguments();
                        filter.ServiceURL = typesInfo[group.Key].ServiceURL;
                        filter.TypeId = group.Key;
                        filter.SerializedArguments = filterTypesMap[group.Key].SerializedExpression;
                        filter.Entities = group.Select(x => x.ExternalID).ToList();
                        filter.Paging = filterTypesMap[group.Key].Paging;
                        filter.ShortName = typesInfo[group.Key].TypeShortName;
                        filter.AuthorizationHeader = GetAutorizationHeader(typesInfo[group.Key].TokenParametersID, group.Key);
                        result.Add(filter);
                    });
                } catch (Exception ex) {
                    ThrowException(ex);
                }
            }                  
            return result.ToList();
        }

        /// <summary>
        /// Looks up the user and password kept for the token key and logs in through an ACSClient.
        /// The client is disposed by the using block, and the login result's authorization header
        /// is returned. Any failure becomes a service-token error naming the type id.
        /// </summary>
        private string GetAutorizationHeader(Guid tokenKey, Guid typeId)
        {
            string user = string.Empty, password = string.Empty, autorizationHeader = string.Empty;
            try {
                TagRelationTokenKeyConstants.GetUserAndPassword(tokenKey, out user, out password);
                var serviceCredentials = new ServiceCredential()
                {
                    Name = user,
                    Password = password
                };
                var initialParamsACS = new InitialParams(ApplicationId);
                using (var acsClient = new ACSClient(initialParamsACS)) {
                    var loginResult = acsClient.Login(serviceCredentials);
                    autorizationHeader = loginResult.AccessToken.AuthorizationHeader;
                }
            } catch (Exception ex) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_SERVICE_TOKEN, 
                        string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_SERVICE_TOKEN, typeId.ToString()), typeId, ex);
            }
            return autorizationHeader;
        }
        #endregion

        #region GetTagRelated

        /// <summary>
        /// Get the tags related with the ExternalId.
        /// </summary>
        /// <param name="getTagByExternalIdParams">
        /// Parameter object for TagRelationships that use the following information:
        /// <see cref="QuabeTix.CommonApp.Schema.GetTagByExternalIdParams.ID">
        /// ID [Guid]: the external id
        /// </see>
        /// <see cref="QuabeTix.CommonApp.Schema.GetTagByExternalIdParams.IdentityWorkID">
        /// IdentityWorkID
        /// </see>
        /// </param>
        /// <returns>
        /// <see cref="QuabeTix.CommonApp.Schema.GetTagByExternalIdResult">
        /// GetTagByExternalIdResult
        /// </see>
        /// </returns>
        public GetTagByExternalIdResult GetTagByExternalId(GetTagByExternalIdParams getTagByExternalIdParams)
        {
            var result = new GetTagByExternalIdResult();
            // An empty external id is rejected with the same code used by RelateWithTag.
            if (getTagByExternalIdParams.ID == Guid.Empty) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_EXTERNAL_ID,
                                 TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_EXTERNAL_ID,
                                 getTagByExternalIdParams.ID);
            }
            var tagResults = GetByExternalIDs(new List<Guid>() { getTagByExternalIdParams.ID },
                                            getTagByExternalIdParams.IdentityWorkID, getTagByExternalIdParams.InstanceID);
            if (tagResults.Any()) {
                var tagList = TagManager.Instance.GetByIds(tagResults.Select(x => x.TagID).ToList(), getTagByExternalIdParams.IdentityWorkID,
                                                            getTagByExternalIdParams.InstanceID);
                // Tags stays null both when the entity has no relations and when none of the
                // related tag ids resolve to stored tags.
                result.Tags = (tagList == null || !tagList.Any()) ? null : tagList;
            }
            return result;
        }
        #endregion

        #region Support
        /// <summary>
        /// Return the paging default data for the records (int.maxvalue)
        /// </summary>
        /// <returns></returns>
        private PagingParams GetDefaultPaging()
        {
            // Page 1 with a size of int.MaxValue, so each lookup that uses it gets every matching
            // row in one page.
            return new PagingParams
            {
                PageNumber = 1,
                PageSize = int.MaxValue
            };
        }

        /// <summary>
        /// Every relation of the instance for the company, using the given paging.
        /// </summary>
        private List<TagRelationships> GetAll(PagingParams paging, Guid identityWorkId, Guid instanceId)
        {
            Expression<Func<TagRelationships, bool>> newExpression = (e => e.InstanceID == instanceId );
            return Find(newExpression, paging, null, null, identityWorkId);
        }

        /// <summary>
        /// Validate the existing of the source entities in the data.
        /// </summary>
        public void FindSourceEntities(List<TagRelationships> data, Guid identityWorkId, Guid instanceId)
        {
            // Checks that every TagID in the data is a stored tag. For example, ids T1 and T2 with
            // only T1 stored report T2; when nothing is found at all, the whole id list is
            // reported.
            var dbTags = TagManager.Instance.GetByIds(data.Select(x => x.TagID).ToList(), identityWorkId, instanceId);
            if (dbTags == null || !dbTags.Any()) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_SOURCEID_NOT_FOUNDED,
                                string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_SOURCEID_NOT_FOUNDED, BaseValidator<object>.GetFormatedGuid(data.Select(x => x.TagID).ToList())),
                                data.Select(x => x.TagID).ToList());
            }
            var sourceIds = dbTags.Select(x => x.ID).ToList();
            var notFoundIds = data.Select(x => x.TagID).ToList().Except(sourceIds).ToList();
            if (notFoundIds.Any()) {
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_SOURCEID_NOT_FOUNDED,
                                 string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_SOURCEID_NOT_FOUNDED, BaseValidator<object>.GetFormatedGuid(notFoundIds)),
                                 notFoundIds);
            }
        }

        /// <summary>
        /// Validate the existing of the external entities in the data.
        /// </summary>
        public void FindExternalEntities(List<TagRelationships> data, Guid identityWorkId, Guid instanceId)
        {
            // Relations are checked per entity type, since each type is confirmed by its own
            // service.
            var dataByType = data.GroupBy(x => x.TypeEntityID);
            var typesInfo = new ConcurrentDictionary<Guid, TagRelationTypeDetail>(GetTypeInformation(dataByType.Select(x => x.Key).ToList()));
            var tokens = new ConcurrentDictionary<Guid, String>();
            try {
                // All tokens are fetched in one parallel pass before any lookup. The second loop
                // reads tokens[group.Key] directly, which relies on the first Parallel.ForEach
                // having finished filling the dictionary.
                Parallel.ForEach(typesInfo, (relation) =>
                {
                    tokens.TryAdd(relation.Key, GetAutorizationHeader(relation.Value.TokenParametersID, relation.Key));
                });
                // Each type's external ids are checked in parallel. A failure in any group
                // surfaces through ThrowException with the original TagRelationshipsException
                // unwrapped.
                Parallel.ForEach(new ConcurrentBag<IGrouping<Guid, TagRelationships>>(dataByType), (group) =>
                {
                    FindExternalEntities(group, typesInfo[group.Key].ServiceURL, tokens[group.Key], identityWorkId, instanceId);
                });
            } catch (Exception ex) {
                ThrowException(ex);
            }
        }

        /// <summary>
        /// Sends each distinct external id of the group once to the type's FindEntitiesById
        /// endpoint. Any id missing from the returned EntityIds is reported with the type id.
        /// </summary>
        private void FindExternalEntities(IGrouping<Guid, TagRelationships> group, string url, string token, Guid identityWorkId, Guid instanceId)
        {
            var externalId = group.GroupBy(x => x.ExternalID).Select(x => x.Key).ToList();
            var arguments = new FindEntitiesByIdParams();
            arguments.Identifiers = externalId;
            arguments.IdentityWorkID = identityWorkId;
            arguments.InstanceID = instanceId;
            var serviceResult = CallTagRelationService<FindEntitiesByIdResult, FindEntitiesByIdParams>(group.Key, url, token, "FindEntitiesById", arguments);
            var diffExternalIds = externalId.Except(serviceResult.EntityIds).ToList();
            if (diffExternalIds.Any()) {
                // Thrown directly rather than through BuildException. Inside the parallel loop it
                // becomes an inner exception, which ThrowException rethrows unchanged.
                throw new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_EXTERNALID_NOT_FOUNDED, string.Empty,
                      string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_EXTERNALID_NOT_FOUNDED, group.Key.ToString(), BaseValidator<object>.GetFormatedGuid(diffExternalIds)), null);
            }
        }

        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            base.BeforeDelete(IdEntity);
        }

        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        /// <summary>
        /// Get a instance of a TagRelationships by given id.
        /// </summary>
        /// <param name="IdEntity">Id to search.</param>
        /// <param name="objectsToInclude">Include objects.</param>
        /// <param name="identityWorkID">Id Identity company.</param>
        /// <returns>The TagRelationships found.</returns>
        public override TagRelationships GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<TagRelationships> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Queries the repository directly with the given expression, skipping the manager's Find
        /// and its paging argument.
        /// </summary>
        public List<TagRelationships> FindByExpression(Expression<Func<TagRelationships, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        /// <summary>
        /// Wraps the code and message in a TagRelationshipsException and hands it to
        /// ManagerException.Throw. The data is serialized to JSON and travels with it as context.
        /// </summary>
        private void BuildException<T>(int errorCode, string message, T data, Exception exception = null)
        {
            BaseException baseException = new TagRelationshipsException(errorCode, string.Empty, message, exception);
            ManagerException.Throw<TagRelationshipsException>(baseException, JsonSerializer.SerializeObject(data));
        }

        /// <summary>
        /// Unwraps one level: when the inner exception is already a TagRelationshipsException, as
        /// with AggregateException from the parallel loops, it is rethrown unchanged. Any other
        /// exception is wrapped with code 0 and its own message.
        /// </summary>
        private void ThrowException(Exception ex)
        {
            if (ex != null && ex.InnerException != null && ex.InnerException is TagRelationshipsException) {
                ManagerException.Throw<TagRelationshipsException>((TagRelationshipsException)ex.InnerException, "");
            } else {
                BuildException(0, ex.Message, "", ex);
            }
        }

        /// <summary>
        /// Repository name returned to the base class for this manager's records.
        /// </summary>
        protected override string GetRepositoryName()
        {
            return "TagRelationshipsRepository";
        }
        #endregion
    }
}
