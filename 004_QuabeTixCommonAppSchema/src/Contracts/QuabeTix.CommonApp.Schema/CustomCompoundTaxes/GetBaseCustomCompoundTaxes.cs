using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Query scoped by instance and user and narrowed by Expression. Expression is excluded from
    /// data contract serialization, so it arrives null after crossing a serializer and only applies
    /// when the object is passed in process.
    /// </summary>
    [DataContract]
    public class GetBaseCustomCompoundTaxesParams : IdentityWorkParams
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
        [IgnoreDataMember]
        public Expression<Func<BaseCustomCompoundTaxes, bool>> Expression { get; set; }
    }

    /// <summary>
    /// Compound taxes that match the query.
    /// </summary>
    [DataContract]
    public class GetBaseCustomCompoundTaxesResult
    {
        /// <summary>
        /// Regresa lista de entidades.
        /// </summary>
        [DataMember]
        public List<BaseCustomCompoundTaxes> CustomCompoundTaxes { get; set; }
    }

}
