using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Entidad de Tag Relacionado con un tag y una sola entidad relacionada objetivo 
    /// </summary>
    [DataContract]
    public class TagRelated
    {
        /// <summary>
        /// Identificador único de la entidad
        /// </summary>
        [DataMember]
        public System.Guid ExternalId { get; set; }

        /// <summary>
        /// Tags
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<SimpleTag> Tags { get; set; }
    }
}
