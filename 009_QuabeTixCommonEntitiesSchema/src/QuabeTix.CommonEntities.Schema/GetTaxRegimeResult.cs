/*
 * Response contract returning the TaxRegime records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTaxRegimeResult
    {
        [DataMember]
        public List<TaxRegime> TaxRegime { get; set; }
    }
}
