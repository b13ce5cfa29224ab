namespace QuabeTix.CommonEntities.Client
{
	#region Usings 
	using System;
	using System.Linq.Expressions;
	using LanvoDor.Common.Config;
	using LanvoDor.Common.Proxy;
	using QuabeTix.CommonEntities.Schema;
	using Serialize.Linq.Extensions;
	using LanvoDor.Common.Library.Public;

	#endregion 

	/// <summary>
	/// Clase Proxy que hace la invocación a los servicios disponibles.	
	/// </summary>
	public class AccountingAccountCatalogClientProxy : IAccountingAccountCatalogClient
	{
		private const string CREATEENDPOINT = "Create";
		private const string UPDATEENDPOINT = "Update";
		private const string FINDENDPOINT = "Get";
		private const string FINDALLENDPOINT = "GetAll";
		private const string DELETEENDPOINT = "Delete";
		private string _authorizationHeader = string.Empty;
		private string serviceUri = null;
		public AccountingAccountCatalogClientProxy(string authorizationHeader)
		{
			this._authorizationHeader = authorizationHeader;
			// The base address is read once per instance, so later configuration changes do not
			// reach an existing proxy. Endpoint names are appended by plain concatenation. A base
			// of ".../Catalog/" plus "Get" gives ".../Catalog/Get", but ".../Catalog" gives
			// ".../CatalogGet". If the value is null, null + "Get" is the relative string "Get"
			// and new Uri throws UriFormatException.
			this.serviceUri = ConfigManager.GetValue("AccountingAccountCatalogService");
		}
		/// <summary>
		/// Este método inserta un objeto  en la fuente de datos		
		/// </summary>
		/// <param name="createParams">Del tipo CreateAccountCatalogParams</param>
		/// <returns>CreateAccountCatalogResult</returns>
		public CreateAccountCatalogResult Create(CreateAccountCatalogParams createParams)
		{
			return null;
		}
		/// <summary>
		/// Este método elimina el objeto de la fuente de datos		
		/// </summary>
		/// <param name="deleteParams">Del tipo DeleteAccountCatalogParams</param>
		/// <returns>DeleteAccountCatalogResult</returns>
		public DeleteAccountCatalogResult Delete(DeleteAccountCatalogParams deleteParams)
		{
			return null;
		}
		/// <summary>
		/// Este metodo busca solo un registro.
		/// </summary>
		/// <param name="getParams">GetParams.</param>
		/// <returns>GetAccountCatalogResult.</returns>
		public GetAccountCatalogResult Get(GetAccountCatalogParams getParams)
		{
			// A new Guid is generated for every request, so no two calls share one.
			CallServiceParams csp = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + FINDENDPOINT), Guid.NewGuid(), getParams);
			var responseJSON = ServiceHelper.CallRestService(csp);
			// A null or empty response body yields null instead of a deserialized result, so
			// callers must check for null.
			if (!String.IsNullOrEmpty(responseJSON))
				return JsonSerializer.DeserializeObject<GetAccountCatalogResult>(responseJSON);
			else
				return null;
		}
		/// <summary>
		/// Este metodo busca todos los registros según el filtro.
		/// </summary>
		/// <param name="getAllParams">GetAllParams.</param>
		/// <returns>GetAllAccountCatalogResult.</returns>
		public GetAllAccountCatalogResult GetAll(GetAllAccountCatalogParams getAllParams)
		{
			// GetAll uses the same base and null handling as Get. Only the endpoint name "GetAll"
			// and the result type differ.
			CallServiceParams csp = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + FINDALLENDPOINT), Guid.NewGuid(), getAllParams);
			var responseJSON = ServiceHelper.CallRestService(csp);
			if (!String.IsNullOrEmpty(responseJSON))
				return JsonSerializer.DeserializeObject<GetAllAccountCatalogResult>(responseJSON);
			else
				return null;
		}
		/// <summary>
		/// Este método actualiza el objeto en la fuente de datos		
		/// </summary>
		/// <param name="updateParams">Del tipo UpdateAccountCatalogParams</param>
		/// <returns>UpdateAccountCatalogResult</returns>
		public UpdateAccountCatalogResult Update(UpdateAccountCatalogParams updateParams)
		{
			return null;
		}
	}
}
