/*
 * Asks for one custom user setting by its string Key, within the instance given by InstanceID.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetbyKeyCustomUserSettingParams : IdentityWorkParams
    {
        [DataMember]
        public String Key { get; set; }

        [DataMember]
        public Guid InstanceID { get; set; }
    }
}
