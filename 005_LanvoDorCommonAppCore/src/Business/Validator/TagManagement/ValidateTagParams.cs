/*
 * Holds incoming tags and, optionally, the stored tags they are checked against.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class ValidateTagParams
    {
        public List<Tag> Tags { get; set; }
        public List<Tag> TagsFromBDD { get; set; }

        /// <summary>
        /// Leaves TagsFromBDD null. The create and update checks pass it to Intersect, Select and
        /// Except, which throw on null.
        /// </summary>
        public ValidateTagParams(List<Tag> tagList)
        {
            Tags = tagList;            
        }

        public ValidateTagParams(List<Tag> tagList, List<Tag> tagsFromBDDList)
        {
            Tags = tagList;
            TagsFromBDD = tagsFromBDDList;
        }

    }
}
