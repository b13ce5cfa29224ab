/*
 * Carries the arguments for one tag filter call: type, serialized arguments, entity IDs, service
 * address, short name, paging and authorization header.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;

namespace LanvoDor.CommonApp.Core
{
	internal class TagFilterArguments
	{
		public Guid TypeId { get; set; }
		public string SerializedArguments { get; set; }
		public List<Guid> Entities { get; set; }
		public string ServiceURL { get; set; }
		public string ShortName { get; set; }
		public PagingParams Paging { get; set; }
		public string AuthorizationHeader { get; set; }
		

	}
}
