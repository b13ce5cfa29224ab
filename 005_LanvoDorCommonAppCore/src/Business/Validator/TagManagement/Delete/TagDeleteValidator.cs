/*
 * Rejects a tag deletion whenever any tag relationships are supplied, and lists their tag IDs in
 * the error. The stored-name hook is unsupported.
 */
using System;
using System.Linq;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    public class TagDeleteValidator : TagValidator
    {
        public TagDeleteValidator()
            : base()
        {
        }

        public void Validate(ValidateTagDeleteParams parameters)
        {
            // An empty list passes. A null list makes Any throw before the check runs.
            if (parameters.TagRelations.Any())
            {
                string tagsIDs = GetFormatedGuid(parameters.TagRelations.Select(x => x.TagID));
                BuildException(TagExceptionConstants.CODE_ERROR_TAG_DELETE_HAS_RELATIONS, string.Format(TagExceptionConstants.MSG_ERROR_TAG_DELETE_HAS_RELATIONS, tagsIDs), parameters.TagRelations);
            }
        }

        public override void ValidateUniqueCodeInBDD(ValidateTagParams parameters)
        {
            throw new NotSupportedException();
        }
    }
}
