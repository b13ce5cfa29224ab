/*
 * Serializable catalog entity that ties a certificate to a service and a version Guid. It records
 * the certificate's number, identifier and fingerprint strings.
 */
using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    public class VersionCert:IdentityCatalogEntity
    {
        /// <summary>
        /// The attribute still applies to ServiceId despite the blank line, because attributes bind
        /// to the next declaration.
        /// </summary>
        [DataMember]

        public Guid ServiceId { set; get; }

        /// <summary>
        /// Holds the certificate object itself, while the string members below hold its descriptive
        /// values.
        /// </summary>
        [DataMember]
        public Cert Cert { set; get; }

        [DataMember]
        public String CertNumber { set; get; }

        [DataMember]
        public String CertIdentificator { set; get; }

        [DataMember]
        public Guid Version { set; get; }

        [DataMember]
        public String FingerPrint { set; get; }

        public VersionCert()
        {

        }
    }
}
