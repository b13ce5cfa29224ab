/*
 * Response contract returning TreeFiscalProductService entries as a list in one data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTreeFiscalProductServiceResult
    {
        [DataMember]
        public List<TreeFiscalProductService> TreeFiscalProductService { get; set; }
    }
}
