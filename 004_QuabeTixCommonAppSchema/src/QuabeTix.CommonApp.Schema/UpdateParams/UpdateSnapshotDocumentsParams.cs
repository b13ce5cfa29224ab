using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de parámetros para actualizar Snapshot Documents
    /// </summary>
    [DataContract]
    public class UpdateSnapshotDocumentsParams : IdentityWorkParams
    {
        /// <summary>
        /// Snapshot documents to update; null unless the caller sets it.
        /// </summary>
        [DataMember]
        public List<SnapshotDocument> SnapshotDocuments { get; set; }
    }
}
