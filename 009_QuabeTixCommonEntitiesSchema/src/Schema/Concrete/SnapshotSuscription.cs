/*
 * Pairs a policy GUID with a flag saying whether it is active.
 */
namespace QuabeTix.CommonEntities.Schema
{
    using System;

    public class SnapshotSuscription
    {
        #region properties
        public Guid PolicyId { get; set; }
        public bool Activate { get; set; }
        #endregion
    }
}
