/*
 * Validates snapshot documents before creation. ValidateCreationFields first rejects a null or
 * empty list, or one holding a null item. It then evaluates each document against the
 * snapshot-document policy set under the alias "snap". The first policy whose result reads true is
 * treated as a failure and is raised as a SnapshotException carrying the document's JSON.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using QuabeTix.CommonApp.Snapshots.Validator.Params_Results;
using System.Linq;

namespace QuabeTix.CommonApp.Snapshots.Validator
{
    public class SnapshotDocumentsValidator : BaseValidator
    {
        private static void ValidateMandatoryFields(ValidateSnapshotDocumentsParams parameters)
        {
            // GetPropertyName resolves to "SnapshotDocuments", which becomes the parameter name in
            // the empty-list message.
            ValidateList(parameters.SnapshotDocuments, GetPropertyName((ValidateSnapshotDocumentsParams x) => x.SnapshotDocuments));
        }


        private static void ValidateRN(ValidateSnapshotDocumentsParams parameters)
        {
            //Exceute policies
            foreach (SnapshotDocument snapshot in parameters.SnapshotDocuments)
            {
                ExcecutePoliciesSnapshotDocuments(snapshot);
            }
        }

        public static void ExcecutePoliciesSnapshotDocuments(SnapshotDocument snapshot)
        {
            var execPoliciesResult = ExecutePolicy(snapshot, PoliciesConstants.PolicySnapshotDocuments, "snap");

            // A true result marks a failed policy. ResultToReturn's text must parse as a boolean,
            // otherwise bool.Parse throws a FormatException. Only the first failure found is
            // reported.
            var failPolicies = execPoliciesResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (failPolicies != null)
            {
                BaseException ex = ExceptionFactory.GetExceptionByPolicyId(failPolicies.PolicyID);
                ManagerException.Throw<SnapshotException>(ex, JsonSerializer.SerializeObject(snapshot));
            }
        }

        public static void ValidateCreationFields(ValidateSnapshotDocumentsParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateRN(parameters);
        }
    }
}
