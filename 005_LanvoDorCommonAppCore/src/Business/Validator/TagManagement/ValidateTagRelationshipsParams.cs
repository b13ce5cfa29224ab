/*
 * Pairs incoming tag relationships with the stored ones. The create validator passes
 * TagRelationsFromDB to Intersect, so it must be non-null there.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class ValidateTagRelationshipsParams
    {
        public List<TagRelationships> TagRelationships { get; set; }
        public List<TagRelationships> TagRelationsFromDB { get; set; }

        public ValidateTagRelationshipsParams(List<TagRelationships> tagRelationships, List<TagRelationships> tagRelationshipsDB)
        {
            TagRelationships = tagRelationships;
            TagRelationsFromDB = tagRelationshipsDB;
        }
    }
}
