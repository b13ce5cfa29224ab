/*
 * Exposes the INPC year and month queries and updates as async methods and hands each one to an
 * IINPCClient adapter. The adapter comes either from ClientAdapterFactory, with Local as the
 * default kind, or directly from the second constructor, which skips the factory.
 */
using LanvoDor.Common.Config;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuabeTix.CommonEntities.Client
{
	public class INPCClient: IINPCClient
	{
		private IINPCClient _clientAdapter = null;

		public INPCClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local) {
			_clientAdapter = ClientAdapterFactory.GetInstance<IINPCClient>(this.GetType(), authorizationHeader, clientadapter);
		}

		/// <summary>
		/// Takes a ready adapter as is; passing null leaves _clientAdapter null, so every later
		/// call throws NullReferenceException.
		/// </summary>
		public INPCClient(IINPCClient clientAdapter)
		{
			_clientAdapter = clientAdapter;
		}

		public async Task<IEnumerable<YearINPC>> GetFromYearRangeAsync(int startyear, int endyear)
		{
			return await _clientAdapter.GetFromYearRangeAsync(startyear, endyear);
		}

		public async Task<YearMonthINPCValue> GetByYearAndMonthAsync(MonthEnum month, int year)
		{
			return await _clientAdapter.GetByYearAndMonthAsync(month, year);
		}

		public async Task<YearINPC> GetByYearAsync(int year)
		{
			return await _clientAdapter.GetByYearAsync(year);
		}

		/// <summary>
		/// Because the parameter uses params, calling SetAsync() with no arguments forwards an
		/// empty array, not null.
		/// </summary>
		public async Task SetAsync(params YearMonthINPCValue[] inpcs)
		{
			await _clientAdapter.SetAsync(inpcs);
		}

		public async Task CreateIfNotExistsAsync(params YearMonthINPCValue[] inpcs) {
			await _clientAdapter.CreateIfNotExistsAsync(inpcs);
		}
	}
}
