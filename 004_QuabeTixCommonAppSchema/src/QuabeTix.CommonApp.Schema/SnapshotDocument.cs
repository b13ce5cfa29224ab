using System;
using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Modelo de documento del snapshot
    /// </summary>
    [Serializable]
    [DataContract]
    public class SnapshotDocument : DataEntityBase
    {
        /// <summary>
        /// Documento
        /// </summary>
        [DataMember]
        public string Document { get; set; }

        /// <summary>
        /// Fecha de Creación
        /// </summary>
        [DataMember]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Id del snapshot
        /// </summary>
        [DataMember]
        public virtual Guid SnapshotID { get; set; }
    }
}
