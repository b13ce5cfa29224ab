/*
 * Request contract for creating tax regimes; the TaxRegime list is serialized with the inherited
 * IdentityWorkParams members.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateTaxRegimeParams : IdentityWorkParams

    {

        [DataMember()]

        public List<TaxRegime> TaxRegime { get; set; }
    }
}
