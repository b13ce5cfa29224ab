using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Estructura para crear SAT Product Service si no existe
    /// </summary>
    [DataContract]
    public class CreateSATProductServiceIfNotExist : IInstanceIDParams
    {
        /// <summary>
        /// Lista de códigos a crear sí no existen
        /// </summary>
        [DataMember]
        public List<string> Codes { set; get; }

        /// <summary>
        /// Usuario
        /// </summary>
        [DataMember]
        public Guid user { set; get; }
    }
}
