/*
 * Carries the tag relationships that TagDeleteValidator inspects before a delete.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class ValidateTagDeleteParams
    {
        public List<TagRelationships> TagRelations { get; set; }
    }
}
