/*
 * Request and result contracts for updating BaseCustomCompoundTaxes entities. The request carries
 * the entities to update.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateBaseCustomCompoundTaxesParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de entidades a actualizar.
        /// </summary>
        [DataMember]
        public List<BaseCustomCompoundTaxes> CustomCompoundTaxes { get; set; }
    }

    [DataContract]
    public class UpdateBaseCustomCompoundTaxesResult
    {
        /// <summary>
        /// Returns a list of the same entity type as the request, so a caller can read entities
        /// back after the update.
        /// </summary>
        [DataMember]
        public List<BaseCustomCompoundTaxes> CustomCompoundTaxes { get; set; }
    }
}
