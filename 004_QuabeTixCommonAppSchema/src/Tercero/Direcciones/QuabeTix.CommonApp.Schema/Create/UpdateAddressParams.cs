using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de parámetros para actualizar
    /// </summary>
    [DataContract]
    public class UpdateAddressParams : IdentityWorkParams
    {
        /// <summary>
        /// Entidades a actualizar
        /// </summary>
        [DataMember]
        public List<BaseAddress> Address { get; set; }
    }
}
