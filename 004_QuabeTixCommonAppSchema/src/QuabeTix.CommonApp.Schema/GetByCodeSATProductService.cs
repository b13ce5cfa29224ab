using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Estructura para Obtener por código SAT Product Service
    /// </summary>
    [DataContract]
    public class GetByCodeSATProductService : IInstanceIDParams
    {
        /// <summary>
        /// Código del SAT Product Service
        /// </summary>
        [DataMember]
        public List<String> Codes { set; get; }
    }
}
