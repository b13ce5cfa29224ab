using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;

namespace LanvoDor.CommonEntities.Core
{
	/// <summary>
	///  Manager CurrencyManager
	/// </summary>
	public class CurrencyManager : StaticRepository<Currency>
	{
		/// <summary>
		/// Funciom Instancia CurrencyManager
		/// </summary>
		public static CurrencyManager Instance
		{
			get
			{
				return new CurrencyManager();
			}
		}
		private CurrencyManager()
		{
			Initialize(RepositoryConfiguration.RepositoryType.Json);
		}

		/// <summary>
		/// Funcion Get
		/// </summary>
		/// <param name="searchParams"></param>
		/// <returns></returns>
		public GetCurrencyResult Get(GetCurrencyParams searchParams)
		{
			// Delegates to the inherited Find with the caller's predicate.
			var result = this.Find(searchParams.predicate);
			return new GetCurrencyResult
			{
				Currency = result
			};
		}

		/// <summary>
		/// Funcion GetAll
		/// </summary>
		/// <returns></returns>
		public new GetCurrencyResult GetAll()
		{
			var result = base.GetAll();
			return new GetCurrencyResult
			{
				Currency = result
			};
		}

		/// <summary>
		/// Funcion GetByID
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public Currency GetByID(string code)
		{
			// Resolves to the inherited Get that takes the code string, not to the Get overload
			// above.
			var result = this.Get(code);
			return result;
		}
	}
}
