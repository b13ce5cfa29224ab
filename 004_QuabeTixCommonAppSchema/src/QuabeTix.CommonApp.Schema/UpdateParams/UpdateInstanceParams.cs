using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;


namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de parámetros para actualización de instancias
    /// </summary>
    [DataContract]
    public class UpdateInstanceParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de entidades a actualizar.
        /// </summary>
        [DataMember]
        public List<Instance> Instance { get; set; }
    }
}
