using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Estructura para Obtener por Ids SAT Product Service
    /// </summary>
    [DataContract]
    public class GetByIDsSATProductService : IInstanceIDParams
    {
        /// <summary>
        /// ID del SAT Product Service
        /// </summary>
        [DataMember]
        public List<Guid> IDs { set; get; }
    }
}
