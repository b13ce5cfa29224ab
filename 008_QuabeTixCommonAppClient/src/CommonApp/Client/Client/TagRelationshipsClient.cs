using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Proxy;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Define los métodos necesarios para poder comunicarse con la tabla de 
    /// TagRelationship
    /// </summary>
    public interface ITagRelationshipsClient
    {
        /// <summary>
        ///     Crea la relación entre la entidad y sus etiquetas con todos
        ///     los campos.
        /// </summary>
        /// <param name="relations"></param>
        /// <param name="identityWorkID"></param>
        /// <param name="instanceID"></param>
        /// <returns></returns>
        CreateTagRelationWithTagResult CreateWithTag(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID);

        /// <summary>
        ///     Crea la relación entre la entidad y sus etiquetas con
        ///     todos los campos de manera asincrona
        /// </summary>
        /// <param name="relations"></param>
        /// <param name="identityWorkID"></param>
        /// <param name="instanceID"></param>
        void CreateWithTagAsync(List<TagRelationWithTagClientData> relations, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para crear una o varias TagRelations
        /// </summary>
        /// <param name="relations">Las tag relations a crear</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        CreateTagRelationResult Create(List<TagRelationClientData> relations, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para eliminar múltiples TagRelations a través de una lista de ExternalIDs y un mismo TagID
        /// </summary>
        /// <param name="tagId">El TagID con el que se van a eliminar los TagRelation</param>
        /// <param name="externalIds">Los ExternalIDs a eliminar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        DeleteTagRelationResult Delete(Guid tagId, List<Guid> externalIds, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para obtener los ExternalIDs de las entidades relacionadas, en base a uno o varios TagIDs
        /// </summary>
        /// <param name="tagIds">Las tag guids para hacer el filtrado</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <param name="paging">Tamaño de cada página a retornar</param>
        /// <returns></returns>
        GetRelatedEntitiesResult GetRelatedEntities(List<Guid> tagIds, Guid identityWorkID, Guid instanceID, PagingParams paging);

        /// <summary>
        /// Método para obtener los ExternalIDs de las entidades relacionadas, en base a uno o varios TagIDs, separados por el EntityNameType
        /// </summary>
        /// <param name="tagIds">Las tag guids para hacer el filtrado</param>
        /// <param name="filtertype">Los tipos de relación para hacer el filtrado</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        GetRelatedEntitiesByTypeResult GetRelatedEntitiesByType(List<Guid> tagIds, List<TagRelationTypeFilter> filtertype, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para obtener un resumen de la cantidad de entidades relacionadas a un conjunto de etiquetas, agrupadas por tipo de entidad y tipo de etiqueta
        /// </summary>
        /// <param name="tagIds">Las tag guids para hacer el filtrado</param>
        /// <param name="filtertype">Los tipos de relación para hacer el filtrado</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        GetRelatedEntitiesByTypeSummaryResult GetRelatedEntitiesByTypeSummary(List<Guid> tagIds, List<TagRelationTypeFilter> filtertype, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para obtener todas las etiquetas relacionado a la entidad
        /// </summary>
        /// <param name="externalID">El guid de la entidad</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns>resultado de todas las etiquetas relacionado a la entidad</returns>
        GetTagByExternalIdResult GetTagByExternalId(Guid externalID, Guid identityWorkID, Guid instanceID);

        /// <summary>
        ///  Obtiene las entidades filtradas por TagRelationships
        /// </summary>
        /// <param name="expression">Filtros de la busqueda</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <param name="paging">Definición de paginación para el método</param>
        /// <returns></returns>
        GetTagRelationshipsResult Get(Expression<Func<TagRelationships, bool>> expression, Guid identityWorkID, Guid instanceID, PagingParams paging);


        /// <summary>
        /// Hacer relación entre la entidad y las etiquetas
        /// </summary>
        /// <param name="entity">La entidad a relacionar</param>
        /// <param name="tags">Las etiquetas a relacionar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        RelateWithTagResult RelateWithTag(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Hacer relación entre la entidad y las etiquetas de forma asíncrona
        /// </summary>
        /// <param name="entity">La entidad a relacionar</param>
        /// <param name="tags">Las etiquetas a relacionar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        void RelateWithTagAsync(ITagRelation entity, List<SimpleTag> tags, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para eliminar todas las relaciones de tags por ExternalID de forma masiva
        /// </summary>
        /// <param name="externalIds">Los ExternalIDs a eliminar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        DeleteAllByExternalIDTagResult DeleteAllByExternalID(List<Guid> externalIds, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para obtener los ExternalIDs de las entidades relacionadas, en base a uno o varios tagName, sin duplicados
        /// </summary>
        /// <param name="tags">Los tags name para hacer el filtrado</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <param name="paging">Tamaño de cada página a retornar</param>
        /// <returns></returns>
        GetRelatedEntitiesByTagNameResult GetRelatedEntitiesByTagName(List<string> tags, PagingParams paging, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para obtener los nombres de las tags por los ExternalIDs de entidades
        /// </summary>
        /// <param name="externalIds">La lista de ExternalIDs para obtener los nombres de las tags</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        GetTagNameByExternalIdResult GetTagNameByExternalId(List<Guid> externalIds,Guid identityWorkID, Guid instanceID);
    }
}
