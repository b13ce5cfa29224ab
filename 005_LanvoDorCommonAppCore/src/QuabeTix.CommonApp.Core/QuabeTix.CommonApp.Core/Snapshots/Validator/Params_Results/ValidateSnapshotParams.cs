/*
 * Wraps the snapshots that SnapshotValidator checks for creation.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Snapshots.Validator.Params_Results
{
    public class ValidateSnapshotParams
    {
        public List<Snapshot> Snapshots { get; set; }
    }
}
