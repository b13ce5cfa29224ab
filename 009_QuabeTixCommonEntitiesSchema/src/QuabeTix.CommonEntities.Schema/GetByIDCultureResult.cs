/*
 * Response contract returning a single Culture object rather than a list.
 */
using System.Runtime.Serialization;


namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]

    public class GetByIDCultureResult
    {
        [DataMember]
        public Culture Culture { get; set; }
    }
}
