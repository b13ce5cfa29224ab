/*
 * Holds the entity fields to validate and, optionally, the matching stored records.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class ValidateTagEntityFieldsParams
    {
        public List<TagEntityFields> TagEntityFields { get; set; }
        public List<TagEntityFields> TagEntityFieldsFromBDD { get; set; }

        /// <summary>
        /// Leaves TagEntityFieldsFromBDD null, which the current validators tolerate because their
        /// stored-data hooks are empty.
        /// </summary>
        public ValidateTagEntityFieldsParams(List<TagEntityFields> tagEntityFields)
        {
            TagEntityFields = tagEntityFields;            
        }

        public ValidateTagEntityFieldsParams(List<TagEntityFields> tagEntityFields, List<TagEntityFields> tagEntityFieldsFromBDD)
        {
            TagEntityFields = tagEntityFields;
            TagEntityFieldsFromBDD = tagEntityFieldsFromBDD;
        }
    }
}
