/*
 * Wraps the CustomUserSetting records that a user-setting query returns, in one list.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetCustomUserSettingResult
    {
        [DataMember]
        public List<CustomUserSetting> ListCustomUserSetting { get; set; }
    }
}
