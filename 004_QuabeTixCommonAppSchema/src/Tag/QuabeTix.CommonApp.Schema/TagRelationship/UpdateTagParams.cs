using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parámetros para la actualización de tags
    /// </summary>
    [DataContract]
    public class UpdateTagParams : IInstanceIDParams
    {
        /// <summary>
        /// List of current synced tag entities
        /// </summary>
        [DataMember]
        public List<Tag> Tags { get; set; }
    }
}
