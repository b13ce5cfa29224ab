/*
 * Wraps the Cert records that a certificate query returns, under the lowercase member cert.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCertResult 
    {
        [DataMember]
        public List<Cert> cert { get; set; }
    }
}
