using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de parámetros para actualizar
    /// </summary>
    [DataContract]
    public class UpdateSnapshotParams : IdentityWorkParams
    {
        /// <summary>
        /// Entidades a actualizar
        /// </summary>
        [DataMember]
        public List<Snapshot> Snapshot { get; set; }
    }
}
