/*
 * API contract with the same three tag lookups as ITagRelatedEntityService: find entities, get a
 * related entity, or its summary, by ID.
 */
namespace QuabeTix.CommonApp.Schema
{
    public interface ITagRelationFinderAPI
    {
        FindEntitiesByIdResult FindEntitiesById(FindEntitiesByIdParams findParams);

        GetTagRelatedEntityByIdResult GetTagRelatedEntityById(GetTagRelatedEntityByIdParams getTagRelatedParams);

        GetTagRelatedEntitySummaryByIdResult GetTagRelatedEntitySummaryById(GetTagRelatedEntitySummaryByIdParams getTagRelatedSummaryParams);
    }
}
