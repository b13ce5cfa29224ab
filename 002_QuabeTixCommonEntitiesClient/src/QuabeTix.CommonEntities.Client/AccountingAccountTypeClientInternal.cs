namespace QuabeTix.CommonEntities.Client
{
	#region Usings 
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using LanvoDor.CommonEntities.Core;
	using QuabeTix.CommonEntities.Schema;

	#endregion 

	/// <summary>
	/// Clase Cliente que se conecta directamente al manager.	
	/// </summary>
	public class AccountingAccountTypeClientInternal : IAccountingAccountTypeClient
	{
		private string _authorizationHeader = string.Empty;
		/// <summary>
		/// All four operations run in-process through AccountingAccountTypeManager. Nothing here
		/// goes over the network.
		/// </summary>
		public AccountingAccountTypeClientInternal(string authorizationHeader)
		{
			this._authorizationHeader = authorizationHeader;
		}
		/// <summary>
		/// Este método inserta un objeto  en la fuente de datos		
		/// </summary>
		/// <param name="toCreate">Un objeto del tipo a crear</param>
		/// <returns>El resultado de la creción bajo el formato CreateAccountingAccountTypeResult</returns>
		public CreateAccountingAccountTypeResult Create(List<AccountingAccountType> toCreate)
		{
			// The manager comes from CreateInstance and is disposed when the block exits, even on
			// the return inside it. The same lifetime applies to every method here.
			using (var accountingaccounttypeManager = AccountingAccountTypeManager.CreateInstance)
			{
				// The list is wrapped as given, with no null or empty check. The manager decides
				// what an empty list or a duplicate entry means.
				var paramsCreate = new CreateAccountingAccountTypeParams
				{
					AccountingAccountType = toCreate
				};
				var resultado = accountingaccounttypeManager.Create(paramsCreate);
				return resultado;
			}
		}
		/// <summary>
		/// Este método actualiza el objeto en la fuente de datos. Para ello, el objeto debe de existir		
		/// </summary>
		/// <param name="toUpdate">Un objeto de tipo AccountingAccountType a actualizar </param>
		/// <returns>Resultado del método bajo el formato UpdateAccountingAccountTypeResult</returns>
		public UpdateAccountingAccountTypeResult Update(List<AccountingAccountType> toUpdate)
		{
			using (var accountingaccounttypeManager = AccountingAccountTypeManager.CreateInstance)
			{
				var paramsUpdate = new UpdateAccountingAccountTypeParams
				{
					AccountingAccountType = toUpdate
				};
				var resultado = accountingaccounttypeManager.Update(paramsUpdate);
				return resultado;
			}
		}
		/// <summary>
		/// Este metodo permite obtener una entidad de la fuente de datos bajo una expresión específica.
		/// </summary>
		/// <param name="expression">Expresión que devolverá el átomo que cumple con las propiedades indicadas en la entidad AccountingAccountType. Es un valor obligatorio.</param>
		/// <returns>Resultado del método bajo el formato GetAccountingAccountTypeResult</returns>
		public GetAccountingAccountTypeResult Get(Expression<Func<AccountingAccountType, bool>> expression)
		{
			using (var accountingaccounttypeManager = AccountingAccountTypeManager.CreateInstance)
			{
				// The expression is placed unchanged into the params object, so evaluating it is
				// left to the manager.
				var paramsGet = new GetAccountingAccountTypeParams
				{
					Expression = expression
				};
				var resultado = accountingaccounttypeManager.Get(paramsGet);
				return resultado;
			}
		}
		/// <summary>
		/// Este método elimina el objeto de la fuente de datos. Para ello, el objeto debe existir.		
		/// </summary>
		/// <param name="toDelete">Un objeto del tipo AccountingAccountType a actualizar</param>
		/// <returns>Resultado del método bajo el formato DeleteAccountingAccountTypeResult</returns>
		public DeleteAccountingAccountTypeResult Delete(List<Guid> toDelete)
		{
			using (var accountingaccounttypeManager = AccountingAccountTypeManager.CreateInstance)
			{
				// Delete works on IDs, not entities. The list goes to the manager as
				// AccountingAccountTypeIds, unchecked.
				var paramsDelete = new DeleteAccountingAccountTypeParams
				{
					AccountingAccountTypeIds = toDelete
				};
				var resultado = accountingaccounttypeManager.Delete(paramsDelete);
				return resultado;
			}
		}
	}
}
