/*
 * Request and result contracts for creating BaseCustomCompoundTaxes entities. The request takes
 * the list to create under IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateBaseCustomCompoundTaxesParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de entidades a crear.
        /// </summary>
        [DataMember]
        public List<BaseCustomCompoundTaxes> CustomCompoundTaxes { get; set; }
    }

    [DataContract]
    public class CreateBaseCustomCompoundTaxesResult
    {
        /// <summary>
        /// Unlike the empty results of the other tax contracts, this one returns a list of the same
        /// entity type.
        /// </summary>
        [DataMember]
        public List<BaseCustomCompoundTaxes> CustomCompoundTaxes { get; set; }
    }
}
