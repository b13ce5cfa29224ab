/*
 * Links a DocumentTypeID to a BranchOfficeID within an InstanceID. It carries a SeriePostfix,
 * three Int32 folio fields (BeginFolio, LastFolio, NextFolio) and a StatusID, each serialized as a
 * data member.
 */
using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
	[Serializable]
	[DataContract]
	public class DocumentTypeByBranchOffice : DataEntityBase
	{
		[DataMember]
		public Guid BranchOfficeID { get; set; }

		[DataMember]
		public Guid DocumentTypeID { get; set; }

		[DataMember]
		public string SeriePostfix { get; set; }

		[DataMember]
		public Int32 BeginFolio { get; set; }

		[DataMember]
		public Int32 LastFolio { get; set; }

		[DataMember]
		public Int32 NextFolio { get; set; }

		[DataMember]
		public Guid InstanceID { get; set; }

		[DataMember]
		public Int32 StatusID { get; set; }
	}
}
