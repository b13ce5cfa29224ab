namespace QuabeTix.CommonEntities.Client
{
	#region Usings 
	using Cache; 
	using System;
	using System.Linq.Expressions;
	using LanvoDor.Common.Base.Schema;
	using QuabeTix.CommonEntities.Schema;
	using Serialize.Linq.Extensions;

	#endregion 

	/// <summary>
	/// Clase Adaptador debe de implementar su interfaz correspondiente.	
	/// </summary>
	public partial class AccountingAccountTypeClient : IAccountingAccountTypeClient
	{
		private IAccountingAccountTypeClient clientAdapter = null;
		/// <summary>
		/// The default is Local, which serves Get only. Create, Update and Delete throw
		/// NotSupportedException there.
		/// </summary>
		public AccountingAccountTypeClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
		{
			// The concrete runtime type is passed, so subclasses reach the factory as themselves.
			clientAdapter = ClientAdapterFactory.GetInstance<IAccountingAccountTypeClient>(this.GetType(), authorizationHeader, clientadapter);
		}
		/// <summary>
		/// Método encargado de generar un objeto de tipo AccountingAccountType tipo correcto., asignará valores aleatorios a las propiedades que no tengan restricciones de llave.
		/// </summary>
		/// <param></param>
		/// <returns>AccountingAccountType.</returns>
		public AccountingAccountType GenerateAccountingAccountTypeObject()
		{
			// ID and CreationDate differ per call. Description, Name and StatusID are fixed
			// literals, identical on every call.
			var newAccountingAccountType = new AccountingAccountType();
			newAccountingAccountType.ID = Guid.NewGuid();
			newAccountingAccountType.CreationDate = DateTime.UtcNow;
			newAccountingAccountType.Description = "Exac9a700bff0";
			newAccountingAccountType.Name = "Exe12a21041a6c";
			newAccountingAccountType.StatusID = 1;
			return newAccountingAccountType;
		}
		/// <summary>
		/// Este metodo permite obtener una entidad de la fuente de datos bajo una expresión específica.
		/// </summary>
		/// <param name="expression">Expresión que devolverá el átomo que cumple con las propiedades indicadas en la entidad AccountingAccountType. Es un valor obligatorio.</param>
		/// <returns>Resultado del método bajo el formato GetAccountingAccountTypeResult</returns>
		[Cache]
		public GetAccountingAccountTypeResult Get(Expression<Func<AccountingAccountType, bool>> expression)
		{
			return this.clientAdapter.Get(expression);
		}
	}
}
