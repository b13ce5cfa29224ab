/*
 * Describes a single key-value update, optionally tied to an instance and flagged as encrypted.
 * Its constructor overloads differ only in which identifiers they fill. Any identifier that a
 * constructor does not set stays at its default value.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    public class UpdateByKeyParams : IdentityWorkParams
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }


        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// Null whenever a constructor caller leaves out the optional encrypted argument.
        /// </summary>
        [DataMember]
        public bool? Encrypted { get; set; }

        /// <summary>
        /// A parameterless constructor lets serializers and object initializers create an instance
        /// before its members are set.
        /// </summary>
        public UpdateByKeyParams()
        {
        }

        /// <summary>
        /// Sets the inherited IdentityWorkID, but InstanceID stays Guid.Empty.
        /// </summary>
        public UpdateByKeyParams(string key, string value, Guid identityWorkID, bool? encrypted = null)
        {
            this.Encrypted = encrypted;
            this.IdentityWorkID = identityWorkID;
            this.Key = key;
            this.Value = value;
        }

        /// <summary>
        /// Sets only the key, the value and the flag; IdentityWorkID and InstanceID keep their
        /// defaults.
        /// </summary>
        public UpdateByKeyParams(string key, string value, bool? encrypted = null)
        {
            this.Encrypted = encrypted;
            this.Key = key;
            this.Value = value;
        }

        /// <summary>
        /// This is the only overload that fills both InstanceID and IdentityWorkID.
        /// </summary>
        public UpdateByKeyParams(string key, string value, Guid instanceID, Guid identityWorkID, bool? encrypted = null)
        {
            this.Encrypted = encrypted;
            this.Key = key;
            this.Value = value;
            this.InstanceID = instanceID;
            this.IdentityWorkID = identityWorkID;
        }
    }
}
