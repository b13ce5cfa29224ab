/*
 * Validates snapshots before creation. The snapshot list must be non-empty with no null items, and
 * so must the documents those snapshots carry. Each snapshot is then evaluated against the
 * snapshot policy set under the alias "snap". The first policy returning true is mapped to an
 * exception and raised as a SnapshotException with the snapshot's JSON.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Platform.Policy;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using QuabeTix.CommonApp.Snapshots.Validator.Params_Results;
using LanvoDor.Security.Policy.Schema;
using System.Linq;

namespace QuabeTix.CommonApp.Snapshots.Validator
{
    public class SnapshotValidator : BaseValidator
    {
        private static void ValidateMandatoryFields(ValidateSnapshotParams parameters)
        {
            ValidateList(parameters.Snapshots, GetPropertyName((ValidateSnapshotParams x) => x.Snapshots));
            // Projects each non-null snapshot to its SnapshotDocument and checks that list.
            // Example: two snapshots where one has a null document yield a list with a null item,
            // which fails under the name "SnapshotDocument".
            ValidateList(parameters.Snapshots.Where(x => x != null).Select(s => s.SnapshotDocument).ToList(), GetPropertyName((Snapshot x) => x.SnapshotDocument));
        }

        private static void ValidateRN(ValidateSnapshotParams parameters)
        {
            //Exceute policies
            foreach (Snapshot snapshot in parameters.Snapshots)
            {
                ExcecutePoliciesSnapshot(snapshot);
            }
        }

        public static void ExcecutePoliciesSnapshot(Snapshot snapshot)
        {
            var execPoliciesResult = ExecutePolicy(snapshot, PoliciesConstants.PolicySnaps, "snap");

            // A policy result of true counts as a failure, so a snapshot passes only when no
            // result parses to true.
            var failPolicies = execPoliciesResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (failPolicies != null)
            {
                BaseException ex = ExceptionFactory.GetExceptionByPolicyId(failPolicies.PolicyID);
                ManagerException.Throw<SnapshotException>(ex, JsonSerializer.SerializeObject(snapshot));
            }
        }

        public static void ValidateCreationFields(ValidateSnapshotParams parameters)
        {
            ValidateMandatoryFields(parameters);
            ValidateRN(parameters);
        }
    }
}
