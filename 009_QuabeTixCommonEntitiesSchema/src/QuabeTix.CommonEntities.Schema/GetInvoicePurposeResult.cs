/*
 * Response contract returning the InvoicePurpose records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetInvoicePurposeResult
    {
        [DataMember]
        public List<InvoicePurpose> InvoicePurpose { get; set; }
    }
}
