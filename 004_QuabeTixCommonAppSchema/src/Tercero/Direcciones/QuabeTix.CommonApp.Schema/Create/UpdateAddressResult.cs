/*
 * Result of an address update that returns a list of Guid identifiers.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Result.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de resultados para actualizar
    /// </summary>
    [DataContract]
    public class UpdateAddressResult
    {
        /// <summary>
        /// Stays null unless it is set, because no constructor initializes it.
        /// </summary>
        [DataMember]
        public List<Guid> ID { get; set; }
    }
}
