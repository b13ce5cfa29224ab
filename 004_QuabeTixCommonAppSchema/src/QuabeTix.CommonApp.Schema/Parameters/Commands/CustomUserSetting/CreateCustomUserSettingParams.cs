/*
 * Request contract extending IdentityWorkParams with a list of CustomUserSetting entries sent in
 * one call.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateCustomUserSettingParams : IdentityWorkParams
    {
        [DataMember]
        public List<CustomUserSetting> ListCustomUserSetting { get; set; }
    }
}
