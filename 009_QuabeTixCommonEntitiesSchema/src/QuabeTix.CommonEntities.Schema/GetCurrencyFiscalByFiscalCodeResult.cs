/*
 * Response contract returning the matched CurrencyEntity records in a list member named
 * CurencyFiscal.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByFIscalCodeResult
    {
        [DataMember]
        public List<CurrencyEntity> CurencyFiscal { get; set; }
    }
}
