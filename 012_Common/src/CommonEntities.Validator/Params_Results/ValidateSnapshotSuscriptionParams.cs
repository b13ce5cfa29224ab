/*
 * Wraps a list of SnapshotSuscription entities in one settable property, so they travel as a
 * single parameter object.
 */
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Validator.Params_Results
{
    public class ValidateSnapshotSuscriptionParams
    {
        public List<SnapshotSuscription> SnapshotSuscriptions { get; set; }
    }
}
