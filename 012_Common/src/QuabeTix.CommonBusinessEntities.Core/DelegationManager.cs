using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;

namespace LanvoDor.CommonEntities.Core
{
	/// <summary>
	///  Manager DelegationManager
	/// </summary>
	public class DelegationManager : StaticRepository<Delegation>
	{
		/// <summary>
		/// Funciom Instancia DelegationManager
		/// </summary>
		public static DelegationManager Instance
		{
			get
			{
				return new DelegationManager();
			}
		}

		private DelegationManager()
		{
			Initialize(RepositoryConfiguration.RepositoryType.Json);
		}

		/// <summary>
		/// Funcion Get
		/// </summary>
		/// <param name="searchParams"></param>
		/// <returns></returns>
		public GetDelegationResult Get(GetDelegationParams searchParams)
		{
			// Filters the catalog with the caller's predicate through the inherited Find.
			var result = this.Find(searchParams.predicate);
			return new GetDelegationResult
			{
				Delegation = result
			};
		}

		/// <summary>
		/// Funcion GetAll
		/// </summary>
		/// <returns></returns>
		public new GetDelegationResult GetAll()
		{
			var result = base.GetAll();
			return new GetDelegationResult
			{
				Delegation = result
			};
		}

		/// <summary>
		/// Funcion GetByID
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public Delegation GetByID(string code)
		{
			// Looks the item up by its code through the inherited Get overload.
			var result = this.Get(code);
			return result;
		}
	}
}
