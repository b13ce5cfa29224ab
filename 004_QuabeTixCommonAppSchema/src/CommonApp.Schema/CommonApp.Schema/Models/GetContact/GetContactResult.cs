/*
 * Wraps the BaseContact records that a contact query returns, as one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetContactResult
    {
        [DataMember]
        public List<BaseContact> Contact { get; set; }
    }
}
