/*
 * Serves INPC queries and updates in process by awaiting an IINPCManager and returning its results
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Client
{
	public class INPCClientLocal: IINPCClient
	{
		private readonly IINPCManager _manager;

		/// <summary>
		/// The header argument is not kept. This constructor creates its own INPCManager for each
		/// client, unlike the shared Instance used by the other local clients.
		/// </summary>
		public INPCClientLocal(string authorizationheader)
		{
			_manager = new INPCManager();
		}

		public INPCClientLocal(IINPCManager manager)
		{
			_manager = manager;
		}

		public async Task<IEnumerable<YearINPC>> GetFromYearRangeAsync(int startyear, int endyear)
		{
			return await _manager.GetFromYearRangeAsync(startyear, endyear);
		}

		public async Task<YearMonthINPCValue> GetByYearAndMonthAsync(MonthEnum month, int year)
		{
			return await _manager.GetByYearAndMonthAsync(month, year);
		}

		public async Task<YearINPC> GetByYearAsync(int year)
		{
			return await _manager.GetByYearAsync(year);
		}

		public async Task SetAsync(params YearMonthINPCValue[] inpcs)
		{
			await _manager.SetAsync(inpcs);
		}

		/// <summary>
		/// Forwards to the manager's CreateIfNotExists, whose name lacks the Async suffix.
		/// </summary>
		public async Task CreateIfNotExistsAsync(params YearMonthINPCValue[] inpcs)
		{
			await _manager.CreateIfNotExists(inpcs);
		}
	}
}
