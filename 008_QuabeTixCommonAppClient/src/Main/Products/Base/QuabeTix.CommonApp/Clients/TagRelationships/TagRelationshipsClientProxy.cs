using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Proxy que se encarga de comunicarse con el servicio web de cfdinode.cfdi.tagrelationships.WebNET.V1
    /// </summary>
    public class TagRelationshipsClientProxy : ITagRelationshipsClient
    {
        #region Constantes
        /// <summary>
        /// Endpoint names are appended to the configured base address. Each must match a route of
        /// the service exactly, because a mismatch only shows up when that call is made.
        /// </summary>
        private const string CREATE_END_POINT = "Create";
        private const string CREATE_WITH_TAG = "CreateWithTag";
        private const string RELATE_WITH_TAG = "RelateWithTag";
        private const string DELETEENDPOINT = "Delete";
        private const string GET_ENTITIES = "GetRelatedEntities";
        private const string GET_ENTITIES_BY_TYPE = "GetRelatedEntitiesByType";
        private const string GET_ENTITIES_BY_TYPE_SUMMARY = "GetRelatedEntitiesByTypeSummary";
        private const string GET_TAG_BY_EXTERNAL_ID = "GetTagByExternalId";
        private const string GET = "Get";
        private const string DELETE_ALL_BY_EXTERNAL_ID = "DeleteAllByExternalID";
        private const string GET_TAGNAME_BY_EXTERNAL_ID = "GetTagNameByExternalId";
        private const string GET_RELATED_ENTITIES_BY_TAGNAME = "GetRelatedEntitiesByTagName";
        #endregion Constantes

        #region Propiedades
        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// Read once in the constructor, so a configuration change made after construction is not
        /// seen by this instance.
        /// </summary>
        private string serviceUri = null;
        #endregion Propiedades

        #region Constructores
        /// <summary>
        /// Proxy que se encarga de comunicarse con el servicio web de tagrelationships
        /// </summary>
        /// <param name="authorizationHeader"></param>
        public TagRelationshipsClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // This must be an absolute address ending in '/'. Endpoint names are joined by plain
            // string concatenation, so without the trailing separator the name merges into the
            // last path segment. If the value is null, the concatenation yields only the endpoint
            // name, and new Uri throws UriFormatException on the first call rather than here.
            serviceUri = ConfigManager.GetValue("TagRelationshipsService");
        }
        #endregion Constructores

        #region Métodos Públicos

        /// <summary>
        /// Método para llamar al creado de TagRelation con tag caso sincrono
        /// </summary>
        /// <param name="relations"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public CreateTagRelationWithTagResult CreateWithTag(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            CreateTagRelationWithTagParams paramsCorp = new CreateTagRelationWithTagParams();
            // The shared helper builds the relations with the same identity and instance IDs that
            // are also set on the request below.
            paramsCorp.Relations = TagRelationshipsClient.GenerateTagRelationWithTag(relations, identityWorkID, instanceID);
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;

            // A new Guid is generated for every request, so no two calls share that value.
            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATE_WITH_TAG), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // A null or empty response body returns null instead of throwing. Callers of every
            // method in this class must check for null before reading the result.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<CreateTagRelationWithTagResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Método para llamar al creado de TagRelations caso sincrono
        /// </summary>
        /// <param name="relations"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public CreateTagRelationResult Create(List<TagRelationClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            CreateTagRelationParams paramsCorp = new CreateTagRelationParams();
            paramsCorp.ToRelate = TagRelationshipsClient.GenerateTagRelationships(relations, identityWorkID, instanceID);
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;

            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATE_END_POINT), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<CreateTagRelationResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Método para llamar al eliminado de TagRelations caso sincrono
        /// </summary>
        /// <param name="tagId"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public DeleteTagRelationResult Delete(Guid tagId, List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            DeleteTagRelationParams paramsCorp = new DeleteTagRelationParams();
            paramsCorp.TagId = tagId;
            paramsCorp.ExternalIds = externalIds;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;
            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<DeleteTagRelationResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Método para llamar a la consulta de Entidades a partir de tags caso sincrono
        /// </summary>
        /// <param name="tagIds"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetRelatedEntitiesResult GetRelatedEntities(List<Guid> tagIds, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            GetRelatedEntitiesParams paramsCorp = new GetRelatedEntitiesParams();
            paramsCorp.TagIds = tagIds;
            paramsCorp.Paging = paging;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;

            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GET_ENTITIES), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetRelatedEntitiesResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Método para llamar a la consulta de Entidades a partir de tags caso sincrono
        /// </summary>
        /// <param name="tagIds"></param>
        /// <param name="identityWorkID"></param>
        /// <param name="filtertype"></param>
        /// <returns></returns>
        public GetRelatedEntitiesByTypeResult GetRelatedEntitiesByType(List<Guid> tagIds, List<TagRelationTypeFilter> filtertype, Guid identityWorkID, Guid instanceID)
        {
            GetRelatedEntitiesByTypeParams paramsCorp = new GetRelatedEntitiesByTypeParams();
            paramsCorp.TagIds = tagIds;
            paramsCorp.FilterTypes = filtertype;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;
            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GET_ENTITIES_BY_TYPE), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetRelatedEntitiesByTypeResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Método para llamar a la consulta de Entidades a partir de tags caso sincrono
        /// </summary>
        /// <param name="tagIds"></param>
        /// <param name="identityWorkID"></param>
        /// <param name="filtertype"></param>
        /// <returns></returns>
        public GetRelatedEntitiesByTypeSummaryResult GetRelatedEntitiesByTypeSummary(List<Guid> tagIds, List<TagRelationTypeFilter> filtertype, Guid identityWorkID, Guid instanceID)
        {
            GetRelatedEntitiesByTypeSummaryParams paramsCorp = new GetRelatedEntitiesByTypeSummaryParams();
            // The list of tag IDs goes into the property named TagId on this params type.
            paramsCorp.TagId = tagIds;
            paramsCorp.FilterTypes = filtertype;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;
            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GET_ENTITIES_BY_TYPE_SUMMARY), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetRelatedEntitiesByTypeSummaryResult>(result);
            }

            return null;
        }


        /// <summary>
        /// Método para obtener el Tag de una entidad en especifico
        /// </summary>
        /// <param name="externalID"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetTagByExternalIdResult GetTagByExternalId(Guid externalID, Guid identityWorkID, Guid instanceID)
        {
            GetTagByExternalIdParams paramsCorp = new GetTagByExternalIdParams();
            paramsCorp.ID = externalID;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;
            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GET_TAG_BY_EXTERNAL_ID), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTagByExternalIdResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Método para llamar a la consulta de TagRelationships a partir de una expresión caso sincrono
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetTagRelationshipsResult Get(Expression<Func<TagRelationships, bool>> expression, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            GetTagRelationshipsParams paramsCorp = new GetTagRelationshipsParams();
            // The expression tree travels inside the request params and is not evaluated locally.
            paramsCorp.Expression = expression;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;
            paramsCorp.Paging = paging;
            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GET), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTagRelationshipsResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Método para ejecutar de manera asincrona la creación de TagRelations
        /// </summary>
        /// <param name="relations"></param>
        /// <param name="identityWorkID"></param>
        public async void CreateWithTagAsync(List<TagRelationWithTagClientData> relations, Guid identityWorkID,Guid instanceID)
        {
            // This is async void, so callers cannot await it or see its result. Any exception is
            // written to Trace and not rethrown, so a failed creation is visible only in the trace
            // output.
            try
            {
                // The awaited method contains no await of its own. The HTTP call therefore
                // finishes on the caller's thread before this method returns.
                await CreateWithTagAsyncImpl(relations, identityWorkID, instanceID);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Método para ejecutar de manera asincrona la creación de TagRelations
        /// </summary>
        /// <param name="relations"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        private async Task<CreateTagRelationWithTagResult> CreateWithTagAsyncImpl(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID)
        {
            // Calls the synchronous method directly, so the task comes back already completed.
            return CreateWithTag(relations, identityWorkID, instanceID);
        }

        /// <summary>
        /// Método para llamar al relacionado de TagRelations con tag caso sincrono
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public RelateWithTagResult RelateWithTag(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID)
        {
            RelateWithTagParams paramsCorp = new RelateWithTagParams();
            // entity must not be null. Its ID and TagRelationId are read here, before any request
            // is made, and TagRelationId is sent as TypeId.
            paramsCorp.EntityId = entity.ID;
            paramsCorp.TypeId = entity.TagRelationId;
            paramsCorp.Tags = tags;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;

            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + RELATE_WITH_TAG), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<RelateWithTagResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Método para ejecutar de manera asincrona el relacionado de TagRelations con tags
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identityWorkID"></param>
        public async void RelateWithTagAsync(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID)
        {
            // Same async void rule as CreateWithTagAsync: nothing is returned, and errors only
            // reach Trace.
            try
            {
                await RelateWithTagAsyncImpl(entity, tags, identityWorkID, instanceID);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Método para ejecutar de manera asincrona el relacionado de TagRelations con tags
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        private async Task<RelateWithTagResult> RelateWithTagAsyncImpl(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID)
        {
            // Calls the synchronous method directly, so the task comes back already completed.
            return RelateWithTag(entity, tags, identityWorkID, instanceID);
        }

        /// <summary>
        /// Método para eliminar todas las tag relations comenzando con un External Id
        /// </summary>
        /// <param name="externalIds"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public DeleteAllByExternalIDTagResult DeleteAllByExternalID(List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            DeleteAllByExternalIDTagParams paramsCorp = new DeleteAllByExternalIDTagParams();
            paramsCorp.ExternalIds = externalIds;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;
            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETE_ALL_BY_EXTERNAL_ID), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<DeleteAllByExternalIDTagResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Method to call tags realtionship entities search
        /// </summary>
        /// <param name="tags"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetRelatedEntitiesByTagNameResult GetRelatedEntitiesByTagName(List<string> tags, PagingParams paging, Guid identityWorkID, Guid instanceID)
        {
            GetRelatedEntitiesByTagNameParams paramsCorp = new GetRelatedEntitiesByTagNameParams();
            // This query matches tags by name strings, unlike the other queries here, which take
            // tag IDs.
            paramsCorp.Tags = tags;
            paramsCorp.Paging = paging;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;

            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GET_RELATED_ENTITIES_BY_TAGNAME), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetRelatedEntitiesByTagNameResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Method tos call get tag name by external id
        /// </summary>
        /// <param name="externalIds"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public GetTagNameByExternalIdResult GetTagNameByExternalId(List<Guid> externalIds, Guid identityWorkID, Guid instanceID)
        {
            GetTagNameByExternalIdParams paramsCorp = new GetTagNameByExternalIdParams();
            paramsCorp.ExternalIds = externalIds;
            paramsCorp.IdentityWorkID = identityWorkID;
            paramsCorp.InstanceID = instanceID;
            CallServiceParams args = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GET_TAGNAME_BY_EXTERNAL_ID), Guid.NewGuid(), paramsCorp);
            var result = ServiceHelper.CallRestService(args);

            // Same null-on-empty rule as CreateWithTag.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTagNameByExternalIdResult>(result);
            }

            return null;
        }

        #endregion Métodos Públicos
    }
}
