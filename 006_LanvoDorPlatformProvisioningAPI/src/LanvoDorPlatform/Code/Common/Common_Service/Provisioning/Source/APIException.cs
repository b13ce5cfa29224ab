/*
 * Error body whose ServiceException member is itself JSON, deserialized a second time by
 * APICaller.
 */
using System.Net.Http;
using System.Runtime.Serialization;



namespace LanvoDor.Common.Service.Provisioning.API.Utils
{
    [DataContract]
    public class APIException
    {
        [DataMember]
        public string ServiceException { get; set; }
    }
}
