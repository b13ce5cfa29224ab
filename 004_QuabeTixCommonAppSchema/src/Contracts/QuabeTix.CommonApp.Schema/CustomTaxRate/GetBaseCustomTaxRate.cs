using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Query scoped by instance and user. Unlike GetBaseCustomCompoundTaxesParams, Expression here
    /// is a DataMember and takes part in serialization.
    /// </summary>
    [DataContract]
    public class GetBaseCustomTaxRateParams : IdentityWorkParams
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
        /// Expresión para la busqueda
        /// </summary>
        [DataMember]
        public Expression<Func<BaseCustomTaxRate, bool>> Expression { get; set; }
    }

    [DataContract]
    public class GetBaseCustomTaxRateResult
    {
        /// <summary>
        /// Custom tax rates that match the query.
        /// </summary>
        [DataMember]
        public List<BaseCustomTaxRate> CustomTaxRate { get; set; }
    }
}
