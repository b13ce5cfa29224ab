/*
 * Validates updated tag relationships using only the list check, the policies and the in-batch
 * duplicate triples. The stored-data hook is empty and Validate never calls it.
 */
namespace QuabeTix.CommonApp.Validator
{
    public class TagRelationshipsUpdateValidator : TagRelationshipsValidator
    {
        public TagRelationshipsUpdateValidator() : base()
        {
        }

        public void Validate(ValidateTagRelationshipsParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateGenerarlBR(parameters);
        }

        public override void ValidateUniqueCodeInBDD(ValidateTagRelationshipsParams parameters)
        {
        }
    }
}
