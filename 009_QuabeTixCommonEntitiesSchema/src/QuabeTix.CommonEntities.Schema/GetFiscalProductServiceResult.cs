/*
 * Response contract returning the FiscalProductService records as a list in one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetFiscalProductServiceResult
    {
        [DataMember]
        public List<FiscalProductService> FiscalProductService { get; set; }
    }
}
