/*
 * Key/Value setting row for an InstanceID, with an Int32 ConfigurationType, serialized through
 * data contracts.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable]
    [DataContract]
    [Microsoft.EntityFrameworkCore.Index(nameof(Key), nameof(InstanceID), nameof(company), IsUnique = true, Name = "IX_CustomUserSetting_KeyInstanceIDcompanyActive")]
    public class CustomUserSetting : DataEntityBase
    {
		[DataMember]
		public Int32 ConfigurationType { get; set; }

		[DataMember]
		public string Key { get; set; }

		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public Guid InstanceID { get; set; }
    }
}
