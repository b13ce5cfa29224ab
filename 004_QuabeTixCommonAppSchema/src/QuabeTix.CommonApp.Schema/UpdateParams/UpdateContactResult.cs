using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Result.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de resultados para la actualización de Contact
    /// </summary>
    [DataContract]
    public class UpdateContactResult
    {
        /// <summary>
        /// Identifiers returned for the updated contacts; null until assigned.
        /// </summary>
        [DataMember]
        public List<Guid> ID { get; set; }
    }
}
