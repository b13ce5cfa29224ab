/*
 * Validates an Instance through two base hooks: ValidateRequiredData throws ArgumentException at
 * the first missing field, and AfterValidateData enforces maximum lengths with
 * ArgumentOutOfRangeException. Error texts come from two Spanish format strings filled by the
 * getExceptionMessage overloads. Lookup of exceptions by policy id is not supported.
 */
using System;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Validator
{
    public class InstanceValidator: BaseValidator<Instance>
    {
        private const string MESSAGE_REQUIRED_ARGUMENT = @"El campo {0} es requerido.";
        /// <summary>
        /// {0} takes the field name and {1} the limit, e.g. getExceptionMessage("Name", "100").
        /// </summary>
        private const string MESSAGE_OUTOFRANGE = @"La longitud máxima del campo {0} es de {1}.";
        
        protected override LanvoDor.Common.ManageException.BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            throw new NotSupportedException();
        }

        private string getExceptionMessage(string strArgument)
        {
            return string.Format(MESSAGE_REQUIRED_ARGUMENT,strArgument);
        }

        private string getExceptionMessage(string strArgument, string strMaxLength)
        {
            return string.Format(MESSAGE_OUTOFRANGE, strArgument, strMaxLength);
        }

        protected override void ValidateRequiredData(Instance data)
        {

            // Checks run in a fixed order, so only the first missing field is reported; Guid.Empty
            // counts as missing.
            if (data.company == Guid.Empty )
            {
                throw new ArgumentException(getExceptionMessage("company"));
            }
            // Null or empty fails; a whitespace-only description passes.
            if (string.IsNullOrEmpty(data.Description) )
            {
                throw new ArgumentException(getExceptionMessage("Description"));                
            }
            if (data.ID == Guid.Empty)
            {
                throw new ArgumentException(getExceptionMessage("ID"));
            }
            if (string.IsNullOrEmpty(data.Name) )
            {
                throw new ArgumentException(getExceptionMessage("Name"));
            }
            if (data.ServiceId == Guid.Empty)
            {
                throw new ArgumentException(getExceptionMessage("ServiceId"));
            }
            // StatusID must be positive: zero or a negative value fails.
            if (!(data.StatusID > 0))
            {
                throw new ArgumentException(getExceptionMessage("StatusID"));
            }
            if (data.user == Guid.Empty)
            {
                throw new ArgumentException(getExceptionMessage("user"));
            }
        }
        private void validateMaxLength(Instance data)
        {
            // Limits are inclusive: a 100-character Name passes, and 101 characters throws.
            if (data.Name.Length > 100)
            {
                // The first argument is the parameter name, the second the formatted message.
                throw new ArgumentOutOfRangeException("Name",getExceptionMessage("Name","100"));
            }
            if (data.Description.Length > 250)
            {
                throw new ArgumentOutOfRangeException("Description", getExceptionMessage("Description", "250"));
            }
        }
        protected override void AfterValidateData(Instance data)
        {
            validateMaxLength(data);
        }

    }
}
