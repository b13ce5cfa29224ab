using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de parámetros para la actualización de entidades Contact
    /// </summary>
    [DataContract]
    public class UpdateContactParams : IdentityWorkParams
    {
        /// <summary>
        /// Entidades a actualizar.
        /// </summary>
        [DataMember]
        public List<BaseContact> Contact { get; set; }
    }
}
