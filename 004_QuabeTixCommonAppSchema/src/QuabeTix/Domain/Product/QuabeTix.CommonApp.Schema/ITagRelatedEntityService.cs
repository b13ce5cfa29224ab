/*
 * Service contract for three tag-related lookups by ID, finding entities, one related entity, or
 * its summary, each taking a params object and returning a result.
 */
namespace QuabeTix.CommonApp.Schema
{
    public interface ITagRelatedEntityService
    {
        FindEntitiesByIdResult FindEntitiesById(FindEntitiesByIdParams findParams);

        GetTagRelatedEntityByIdResult GetTagRelatedEntityById(GetTagRelatedEntityByIdParams getTagRelatedParams);

        GetTagRelatedEntitySummaryByIdResult GetTagRelatedEntitySummaryById(GetTagRelatedEntitySummaryByIdParams getTagRelatedSummaryParams);
    }
}
