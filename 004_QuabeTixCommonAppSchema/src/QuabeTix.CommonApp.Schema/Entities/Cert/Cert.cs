/*
 * Certificate catalog entity that adds a certificate number and two Guids, ServiceId and Instance,
 * to IdentityCatalogEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using LanvoDor.Common.Base.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable()]
    [DataContract()]
    public class Cert : IdentityCatalogEntity
    {
        [DataMember()]
        public Guid ServiceId { get; set; }

        [DataMember()]
        public Guid Instance { get; set; }

        [DataMember()]        
        public string CertNumber { get; set; }
    }
}
