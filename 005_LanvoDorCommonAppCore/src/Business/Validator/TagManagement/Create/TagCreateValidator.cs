/*
 * Validates tags being created. Validate checks the tag list, runs the tag policies on each tag
 * and rejects names repeated within the batch. It then calls ValidateUniqueCodeInBDD, which
 * compares the batch with the stored tags.
 */
using System.Collections.Generic;
using System.Linq;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    public class TagCreateValidator : TagValidator
    {
        public TagCreateValidator() : base()
        {
        }

        public void Validate(ValidateTagParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateGenerarlBR(parameters);           
        }

        public override void ValidateUniqueCodeInBDD(ValidateTagParams parameters)
        {
            // TagsFromBDD must be non-null here, because Intersect throws on a null second
            // sequence. Intersect yields each matching incoming tag once.
            IEnumerable<Tag> repetidos = parameters.Tags.Intersect(parameters.TagsFromBDD, new TagCreateComparer());
            if (repetidos.Any())
            {
                BuildException(TagExceptionConstants.CODE_ERROR_TAG_DUPLICATED_NAME, string.Format(TagExceptionConstants.MSG_ERROR_TAG_DUPLICATED_NAME, GetFormatedString(repetidos.Select(x => x.Name))), parameters.Tags);
            }
        }
    }
}
