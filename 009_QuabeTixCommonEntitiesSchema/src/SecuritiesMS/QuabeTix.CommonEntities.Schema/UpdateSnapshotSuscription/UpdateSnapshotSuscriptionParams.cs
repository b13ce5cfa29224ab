/*
 * Carries SnapshotSuscription entries for an update, together with the members inherited from
 * IdentityWorkParams, as one data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateSnapshotSuscriptionParams
    /// <summary>
    /// Parámetros de SnapshotSuscription
    /// </summary>
    [DataContract]
    public class UpdateSnapshotSuscriptionParams : IdentityWorkParams
    {
        /// <summary>
        /// Each SnapshotSuscription holds a description, a type and a datetime2 creation date, and
        /// the list is null until assigned.
        /// </summary>
        [DataMember]
        public List<SnapshotSuscription> SnapshotSuscription { get; set; }
    }
    #endregion
}
