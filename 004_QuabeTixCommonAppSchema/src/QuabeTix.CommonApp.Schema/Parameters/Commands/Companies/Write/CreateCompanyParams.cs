/*
 * Standalone request contract, not derived from IdentityWorkParams, gathering a company's names
 * and code, account email, username and password, type and country numbers, and nested instance
 * creation settings.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable, DataContract]
    public class CreateCompanyParams
    {
        [DataMember]
        public Guid ServiceId { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public string BusinessName { get; set; }

        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// CompanyType and CountryID are plain ints; the shown code defines no enum or valid range
        /// for either.
        /// </summary>
        [DataMember]
        public int CompanyType { get; set; }

        [DataMember]
        public int CountryID { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Tradename { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string CIEC { get; set; }

        /// <summary>
        /// Nested instance creation settings; null unless the caller sets them.
        /// </summary>
        [DataMember]
        public InstanceCreateParams InstanceCreateParams { get; set; }
    }
}
