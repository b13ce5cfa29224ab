/*
 * Validates a list of SnapshotSuscription entities. ValidateCreationFields runs the list check and
 * then a policy check on each item. Each item is evaluated against the policy id in
 * PoliciesConstants under the alias "snap". The first policy whose result reads true is turned
 * into an exception by SnapshotSuscriptionExceptionFactory and thrown with the entity as JSON.
 */
using System.Linq;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Validator.Params_Results;

namespace QuabeTix.CommonEntities.Validator
{
    /// <summary>
    /// Clase para validar las reglas de negocio de las entidades <see cref="SnapshotSuscription"/> 
    /// </summary>
    public class SnapshotSuscriptionValidator : BaseValidator
    {
        #region Private Methods
        private static void ValidateMandatoryFields(ValidateSnapshotSuscriptionParams parameters)
        {
            ValidateList(parameters.SnapshotSuscriptions, GetPropertyName<ValidateSnapshotSuscriptionParams>(x => x.SnapshotSuscriptions));
        }

        private static void ValidateRN(ValidateSnapshotSuscriptionParams parameters)
        {
            foreach (var item in parameters.SnapshotSuscriptions)
            {
                ExcecutePoliciesSnapshotSuscription(item);
            }
        }

        public static void ExcecutePoliciesSnapshotSuscription(SnapshotSuscription snapshotSuscription)
        {
            var validPolicies = ExecutePolicy(snapshotSuscription, PoliciesConstants.PolicySnapshotSuscription, "snap");
            // bool.Parse on each result's text means a result that is not a boolean throws
            // FormatException instead of being skipped.
            var policyToApply = validPolicies.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (policyToApply != null)
            {
                // Unlike the other entity validators, this one leaves the exception's Code as the
                // factory produced it.
                var exception = SnapshotSuscriptionExceptionFactory.GetExceptionByPolicyId(policyToApply.PolicyID);
                ManagerException.Throw<SnapshotSuscriptionException>(exception, JsonSerializer.SerializeObject<SnapshotSuscription>(snapshotSuscription));
            }
        } 
        #endregion

        #region Public Methods
        public static void ValidateCreationFields(ValidateSnapshotSuscriptionParams parameters)
        {
            // The list check runs first, so no policy runs on a list that fails it. The first
            // failing item stops the loop.
            ValidateMandatoryFields(parameters);
            ValidateRN(parameters);
        } 
        #endregion
    }
}
