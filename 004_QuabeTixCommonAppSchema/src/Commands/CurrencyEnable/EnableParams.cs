/*
 * Request contract that pairs a currency key, a currency Guid and an on/off flag with an auth
 * token and license ID, exposed through ISecurityParams and ILicensingParams.
 */
using LanvoDor.CommonApp.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class EnableParams : ISecurityParams, ILicensingParams
    {
        [DataMember]
        public CurrencyCustomKeyParams Params { get; set; }

        [DataMember]
        public Guid CurrencyId { get; set; }

        /// <summary>
        /// No default is set here, so a missing Enable member deserializes as false.
        /// </summary>
        [DataMember]
        public bool Enable { get; set; }

        [DataMember]
        public string AuthTkn { get; set; }

        [DataMember]
        public Guid LicenseID { get; set; }
    }
}
