namespace QuabeTix.CommonEntities.Client
{
	#region Usings 
	using System;
	using System.Collections.Generic;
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
	public class AccountingAccountTypeClientProxy : IAccountingAccountTypeClient
	{
		private const string CREATEENDPOINT = "Create";
		private const string UPDATEENDPOINT = "Update";
		private const string FINDENDPOINT = "Get";
		private const string DELETEENDPOINT = "Delete";
		private string _authorizationHeader = string.Empty;
		private string serviceUri = null;
		public AccountingAccountTypeClientProxy(string authorizationHeader)
		{
			this._authorizationHeader = authorizationHeader;
			// The base address is read once per instance. Endpoint names are appended by plain
			// concatenation, so the value must end with its own separator. ".../Type/" plus
			// "Delete" gives ".../Type/Delete", but ".../Type" gives ".../TypeDelete". A null
			// value leaves just the endpoint name, a relative string, and new Uri throws
			// UriFormatException.
			this.serviceUri = ConfigManager.GetValue("AccountingAccountTypeService");
		}
		/// <summary>
		/// Este método inserta un objeto  en la fuente de datos		
		/// </summary>
		/// <param name="toCreate">Un objeto del tipo a crear</param>
		/// <returns>El resultado de la creción bajo el formato CreateAccountingAccountTypeResult</returns>
		public CreateAccountingAccountTypeResult Create(List<AccountingAccountType> toCreate)
		{
			// The list is wrapped in the same params type the Internal adapter builds, so both
			// adapters hand over the same shape.
			var toSave =  new CreateAccountingAccountTypeParams();
			toSave.AccountingAccountType = toCreate;
			// A fresh Guid is created for each request.
			CallServiceParams csp = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + CREATEENDPOINT), Guid.NewGuid(), toSave);
			var responseJSON = ServiceHelper.CallRestService(csp);
			// A null or empty response body returns null rather than a result object, so callers
			// must check for null.
			if (!String.IsNullOrEmpty(responseJSON))
				return JsonSerializer.DeserializeObject<CreateAccountingAccountTypeResult>(responseJSON);
			else
				return null;
		}
		/// <summary>
		/// Este método actualiza el objeto en la fuente de datos. Para ello, el objeto debe de existir		
		/// </summary>
		/// <param name="toUpdate">Un objeto de tipo AccountingAccountType a actualizar </param>
		/// <returns>Resultado del método bajo el formato UpdateAccountingAccountTypeResult</returns>
		public UpdateAccountingAccountTypeResult Update(List<AccountingAccountType> toUpdate)
		{
			var toSave =  new UpdateAccountingAccountTypeParams();
			toSave.AccountingAccountType = toUpdate;
			CallServiceParams csp = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + UPDATEENDPOINT), Guid.NewGuid(), toSave);
			var responseJSON = ServiceHelper.CallRestService(csp);
			if (!String.IsNullOrEmpty(responseJSON))
				return JsonSerializer.DeserializeObject<UpdateAccountingAccountTypeResult>(responseJSON);
			else
				return null;
		}
		/// <summary>
		/// Este metodo permite obtener una entidad de la fuente de datos bajo una expresión específica.
		/// </summary>
		/// <param name="expression">Expresión que devolverá el átomo que cumple con las propiedades indicadas en la entidad AccountingAccountType. Es un valor obligatorio.</param>
		/// <returns>Resultado del método bajo el formato GetAccountingAccountTypeResult</returns>
		public GetAccountingAccountTypeResult Get(Expression<Func<AccountingAccountType, bool>> expression)
		{
			var toObtain =  new GetAccountingAccountTypeParams();
			toObtain.Expression = expression;
			// The expression travels inside the params object, not as a separate argument.
			CallServiceParams csp = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + FINDENDPOINT), Guid.NewGuid(), toObtain);
			var responseJSON = ServiceHelper.CallRestService(csp);
			if (!String.IsNullOrEmpty(responseJSON))
				return JsonSerializer.DeserializeObject<GetAccountingAccountTypeResult>(responseJSON);
			else
				return null;
		}
		/// <summary>
		/// Este método elimina el objeto de la fuente de datos. Para ello, el objeto debe existir.		
		/// </summary>
		/// <param name="toDelete">Un objeto del tipo AccountingAccountType a actualizar</param>
		/// <returns>Resultado del método bajo el formato DeleteAccountingAccountTypeResult</returns>
		public DeleteAccountingAccountTypeResult Delete(List<Guid> toDelete)
		{
			// Only the IDs are sent, as AccountingAccountTypeIds. No entity data goes with a
			// delete.
			var toDel =  new DeleteAccountingAccountTypeParams();
			toDel.AccountingAccountTypeIds = toDelete;
			CallServiceParams csp = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + DELETEENDPOINT), Guid.NewGuid(), toDel);
			var responseJSON = ServiceHelper.CallRestService(csp);
			if (!String.IsNullOrEmpty(responseJSON))
				return JsonSerializer.DeserializeObject<DeleteAccountingAccountTypeResult>(responseJSON);
			else
				return null;
		}
	}
}
