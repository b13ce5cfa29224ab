/*
 * Validates tag updates. First the list is checked and every incoming ID must exist among the
 * stored tags. Then the policies run, repeated names in the batch are rejected, and a name-clash
 * check with stored tags covers only tags whose name actually changes.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    public class TagUpdateValidator : TagValidator
    {
        public TagUpdateValidator() : base()
        {
        }

        public void Validate(ValidateTagParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateTagExists(parameters);
            ValidateGenerarlBR(parameters);
        }

        private void ValidateTagExists(ValidateTagParams parameters)
        {
            List<Guid> idsToUpdate = parameters.Tags.Select(x => x.ID).ToList();
            List<Guid> idsFromDB = parameters.TagsFromBDD.Select(x => x.ID).ToList();
            // Except keeps the incoming IDs that have no stored match. For example, incoming {A,B}
            // against stored {A} leaves {B}, which is named in the message and serialized as the
            // data.
            List<Guid> idsResult = idsToUpdate.Except(idsFromDB).ToList();
            if (idsResult.Any())
            {
                BuildException(TagExceptionConstants.CODE_ERROR_TAG_UPDATE_NO_EXISTS, string.Format(TagExceptionConstants.MSG_ERROR_TAG_UPDATE_NO_EXISTS, GetFormatedGuid(idsResult)), idsResult);
            }
        }

        public override void ValidateUniqueCodeInBDD(ValidateTagParams parameters)
        {
            // TagUpdateComparer keeps incoming tags whose ID matches a stored tag with a different
            // name. Tags that keep their name drop out, so they never collide with their own
            // record in the next step.
            IEnumerable<Tag> cambiados = parameters.Tags.Intersect(parameters.TagsFromBDD, new TagUpdateComparer());
            IEnumerable<Tag> repetidos = cambiados.Intersect(parameters.TagsFromBDD, new TagCreateComparer());
            if (repetidos.Any())
            {
                BuildException(TagExceptionConstants.CODE_ERROR_TAG_DUPLICATED_NAME, string.Format(TagExceptionConstants.MSG_ERROR_TAG_DUPLICATED_NAME, GetFormatedString(repetidos.Select(x => x.Name))), parameters.Tags);
            }
        }
    }
}
