/*
 * Wraps the snapshot documents that SnapshotDocumentsValidator checks for creation.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Snapshots.Validator.Params_Results
{
    public class ValidateSnapshotDocumentsParams
    {
        public List<SnapshotDocument> SnapshotDocuments { get; set; }
    }
}
