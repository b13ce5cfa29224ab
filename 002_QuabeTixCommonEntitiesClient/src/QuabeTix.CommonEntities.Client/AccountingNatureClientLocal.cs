namespace QuabeTix.CommonEntities.Client
{
	#region Usings 
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using LanvoDor.CommonEntities.Core;
	using QuabeTix.CommonEntities.Schema;
	using Serialize.Linq.Extensions;
	using LanvoDor.Common.Library.Public;

	#endregion 

	/// <summary>
	/// Clase Cliente que se conecta directamente al Manager.
	/// </summary>
	public class AccountingNatureClientLocal : IAccountingNatureClient
	{
		private string _authorizationHeader = string.Empty;
		/// <summary>
		/// This is a read-only adapter. Get reaches the manager in-process, while Create, Update
		/// and Delete throw.
		/// </summary>
		public AccountingNatureClientLocal(string authorizationHeader)
		{
			this._authorizationHeader = authorizationHeader;
		}
		/// <summary>
		/// Este método inserta un objeto  en la fuente de datos		
		/// </summary>
		/// <param name="toCreate">Un objeto del tipo a crear</param>
		/// <returns>El resultado de la creción bajo el formato CreateAccountingNatureResult</returns>
		public CreateAccountingNatureResult Create(List<AccountingNature> toCreate)
		{
			// It throws before any manager is created, so nothing is written. The message points
			// the caller to the adapter configuration.
			throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
		}
		/// <summary>
		/// Este método actualiza el objeto en la fuente de datos. Para ello, el objeto debe de existir		
		/// </summary>
		/// <param name="toUpdate">Un objeto de tipo AccountingNature a actualizar </param>
		/// <returns>Resultado del método bajo el formato UpdateAccountingNatureResult</returns>
		public UpdateAccountingNatureResult Update(List<AccountingNature> toUpdate)
		{
			throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
		}
		/// <summary>
		/// Este metodo permite obtener una entidad de la fuente de datos bajo una expresión específica.
		/// </summary>
		/// <param name="expression">Expresión que devolverá el átomo que cumple con las propiedades indicadas en la entidad AccountingNature. Es un valor obligatorio.</param>
		/// <returns>Resultado del método bajo el formato GetAccountingNatureResult</returns>
		public GetAccountingNatureResult Get(Expression<Func<AccountingNature, bool>> expression)
		{
			// The manager is obtained per call and disposed when the block exits, including the
			// return inside it.
			using (var accountingnatureManager = AccountingNatureManager.CreateInstance)
			{
				var paramsGet = new GetAccountingNatureParams
				{
					Expression = expression
				};
				var resultado = accountingnatureManager.Get(paramsGet);
				return resultado;
			}
		}
		/// <summary>
		/// Este método elimina el objeto de la fuente de datos. Para ello, el objeto debe existir.		
		/// </summary>
		/// <param name="toDelete">Un objeto del tipo AccountingNature a actualizar</param>
		/// <returns>Resultado del método bajo el formato DeleteAccountingNatureResult</returns>
		public DeleteAccountingNatureResult Delete(List<Guid> toDelete)
		{
			// Delete is refused as well, even though it takes only IDs.
			throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
		}
	}
}
