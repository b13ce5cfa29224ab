/*
 * Validates new tag relationships. It checks the list, runs the policies and rejects repeated
 * triples of tag, external and entity-type IDs within the batch. It then compares the batch with
 * the stored relationships, reporting each clash as a bracketed ID triple.
 */
using System.Collections.Generic;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonApp.Schema;
using System.Linq;

namespace QuabeTix.CommonApp.Validator
{
    public class TagRelationshipsCreateValidator : TagRelationshipsValidator
    {
        public TagRelationshipsCreateValidator() : base()
        {
        }

        public void Validate(ValidateTagRelationshipsParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateGenerarlBR(parameters);
            // Called explicitly because the base business-rule step stops after the in-list check
            // and never calls this hook.
            ValidateUniqueCodeInBDD(parameters);
        }

        public override void ValidateUniqueCodeInBDD(ValidateTagRelationshipsParams parameters)
        {
            // TagRelationsFromDB must be non-null, because Intersect throws on a null second
            // sequence. Each matching incoming item appears once in the result.
            List<TagRelationships> repetidos = parameters.TagRelationships.Intersect(parameters.TagRelationsFromDB, new TagRelationshipsCreateComparer()).ToList();
            if (repetidos.Any())
            {
                List<string> messages = new List<string>();
                foreach (TagRelationships repetido in repetidos)
                {
                    // For example, one match becomes "[tagId, externalId, typeEntityId]", with
                    // each Guid in its default string form. All matches go into one exception.
                    messages.Add("[" + repetido.TagID.ToString() + ", " + repetido.ExternalID.ToString() + ", " + repetido.TypeEntityID.ToString() + "]");
                }
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_DUPLICATED_RELATION,
                    string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_DUPLICATED_RELATION, GetFormatedString(messages)),
                    parameters.TagRelationships);
            }
        }
    }
}
