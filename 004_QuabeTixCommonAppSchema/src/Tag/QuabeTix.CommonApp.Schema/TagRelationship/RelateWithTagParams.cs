using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parámetros para la relación múltipe con tags
    /// </summary>
    [DataContract]
    public class RelateWithTagParams : IInstanceIDParams
    {
        /// <summary>
        /// Identificador de la entidad que se quiere agregar
        /// </summary>
        [DataMember]
        public System.Guid EntityId { get; set; }

        /// <summary>
        /// Identificador del tipo de la entidad
        /// </summary>
        [DataMember]
        public System.Guid TypeId { get; set; }

        /// <summary>
        /// Tags que se le asignarán a la entidad
        /// </summary>
        [DataMember]
        public List<SimpleTag> Tags { get; set; }

        /// <summary>
        /// Remueve las previas relaciones del mismo tipo
        /// </summary>
        [DataMember]
        public bool RemovePreviousRelations { get; set; }
    }
}
