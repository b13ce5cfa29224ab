/*
 * Response contract returning a single Culture that was found by name.
 */
using System.Runtime.Serialization;


namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]

    public class GetByNameCultureResult
    {
        [DataMember]
        public Culture Culture { get; set; }
    }
}
