using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Looks up compound taxes by identifier within one instance and user.
    /// </summary>
    [DataContract]
    public class GetByBaseCustomCompoundTaxesIDParams : IdentityWorkParams
    {
        /// <summary>
        /// Identificador de instancia de la entidad.
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// Identificador del usuario de la entidad.
        /// </summary>
        [DataMember]
        public Guid UserID { get; set; }
        /// <summary>
        /// Identifiers of the compound taxes to fetch.
        /// </summary>
        [DataMember]
        public List<Guid> CustomCompoundTaxesIDs { get; set; }
    }
}
