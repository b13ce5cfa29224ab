using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parametros base con compañía e instancia
    /// </summary>
    [DataContract()]
    public class IInstanceIDParams : IdentityWorkParams
    {
        /// <summary>
        /// Identificador de la instancia
        /// </summary>
        [DataMember()]
        public Guid InstanceID { get; set; }
    }
}
