/*
 * Response contract returning a single NIFLevel object for a by-id request.
 */
using System.Runtime.Serialization;


namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIdNIFLevelResult
    {
        [DataMember]
        public NIFLevel NIFLevel { get; set; }
    }
}
