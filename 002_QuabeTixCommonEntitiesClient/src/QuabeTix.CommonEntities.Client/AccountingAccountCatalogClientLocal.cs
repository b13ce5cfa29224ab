namespace QuabeTix.CommonEntities.Client
{
	#region Usings 
	using System;
	using System.Linq.Expressions;
	using LanvoDor.CommonEntities.Core;
	using QuabeTix.CommonEntities.Schema;
	using Serialize.Linq.Extensions;
	using LanvoDor.Common.Library.Public;

	#endregion 

	/// <summary>
	/// Clase Cliente que se conecta directamente al Manager.
	/// </summary>
	public class AccountingAccountCatalogClientLocal : IAccountingAccountCatalogClient
	{
		private string _authorizationHeader = string.Empty;
		/// <summary>
		/// This is a read-only adapter. Get and GetAll reach the manager in-process, while every
		/// write throws.
		/// </summary>
		public AccountingAccountCatalogClientLocal(string authorizationHeader)
		{
			this._authorizationHeader = authorizationHeader;
		}
		/// <summary>
		/// Este método inserta un objeto  en la fuente de datos		
		/// </summary>
		/// <param name="createParams">Del tipo CreateAccountCatalogParams</param>
		/// <returns>CreateAccountCatalogResult</returns>
		public CreateAccountCatalogResult Create(CreateAccountCatalogParams createParams)
		{
			// It throws before any manager is created, so no data source is touched. The message
			// points the caller to the adapter configuration.
			throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
		}
		/// <summary>
		/// Este método elimina el objeto de la fuente de datos		
		/// </summary>
		/// <param name="deleteParams">Del tipo DeleteAccountCatalogParams</param>
		/// <returns>DeleteAccountCatalogResult</returns>
		public DeleteAccountCatalogResult Delete(DeleteAccountCatalogParams deleteParams)
		{
			throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
		}
		/// <summary>
		/// Este metodo busca solo un registro.
		/// </summary>
		/// <param name="getParams">GetParams.</param>
		/// <returns>GetAccountCatalogResult.</returns>
		public GetAccountCatalogResult Get(GetAccountCatalogParams getParams)
		{
			// The manager is obtained per call and disposed when the block exits, including the
			// return inside it.
			using (var accountingaccountcatalogManager = AccountingAccountCatalogManager.CreateInstance)
			{
				var resultado = accountingaccountcatalogManager.Get(getParams);
				return resultado;
			}
		}
		/// <summary>
		/// Este metodo busca todos los registros según el filtro.
		/// </summary>
		/// <param name="getAllParams">GetAllParams.</param>
		/// <returns>GetAllAccountCatalogResult.</returns>
		public GetAllAccountCatalogResult GetAll(GetAllAccountCatalogParams getAllParams)
		{
			using (var accountingaccountcatalogManager = AccountingAccountCatalogManager.CreateInstance)
			{
				var resultado = accountingaccountcatalogManager.GetAll(getAllParams);
				return resultado;
			}
		}
		/// <summary>
		/// Este método actualiza el objeto en la fuente de datos		
		/// </summary>
		/// <param name="updateParams">Del tipo UpdateAccountCatalogParams</param>
		/// <returns>UpdateAccountCatalogResult</returns>
		public UpdateAccountCatalogResult Update(UpdateAccountCatalogParams updateParams)
		{
			// Update is refused the same way as Create and Delete, so no write path exists through
			// this adapter.
			throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
		}
	}
}
