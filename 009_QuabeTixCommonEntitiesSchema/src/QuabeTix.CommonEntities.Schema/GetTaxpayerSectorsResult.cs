/*
 * Response contract returning the TaxpayerSectors records as a list in one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTaxpayerSectorsResult
    {
        [DataMember]
        public List<TaxpayerSectors> TaxpayerSectors { get; set; }
    }
}
