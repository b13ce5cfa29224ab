/*
 * Validates entity fields for creation: the list check, then the policies. The stored-data hook
 * and the base in-list hook are both empty, so no duplicate check runs.
 */
namespace QuabeTix.CommonApp.Validator
{
    public class TagEntityFieldsCreateValidator : TagEntityFieldsValidator
    {
        public TagEntityFieldsCreateValidator() : base()
        {
        }

        public void Validate(ValidateTagEntityFieldsParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateGenerarlBR(parameters);           
        }

        public override void ValidateUniqueCodeInBDD(ValidateTagEntityFieldsParams parameters)
        {
        }
    }
}
