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
	public partial class AccountingNatureClient : IAccountingNatureClient
	{
		private IAccountingNatureClient clientAdapter = null;
		/// <summary>
		/// The default is Local, which serves Get only. Create, Update and Delete throw
		/// NotSupportedException there.
		/// </summary>
		public AccountingNatureClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
		{
			// The runtime type is passed, so a subclass reaches the factory as itself.
			clientAdapter = ClientAdapterFactory.GetInstance<IAccountingNatureClient>(this.GetType(), authorizationHeader, clientadapter);
		}
		/// <summary>
		/// Método encargado de generar un objeto de tipo AccountingNature tipo correcto., asignará valores aleatorios a las propiedades que no tengan restricciones de llave.
		/// </summary>
		/// <param></param>
		/// <returns>AccountingNature.</returns>
		public AccountingNature GenerateAccountingNatureObject()
		{
			// ID and CreationDate change on each call. Description, Name and StatusID are fixed
			// literals, the same every time.
			var newAccountingNature = new AccountingNature();
			newAccountingNature.ID = Guid.NewGuid();
			newAccountingNature.CreationDate = DateTime.UtcNow;
			newAccountingNature.Description = "Exc5b2abac952946b8a3b991e0fd7b5da8";
			newAccountingNature.Name = "Ex1e3b400c7b9a47449681f675c4ab5ad6";
			newAccountingNature.StatusID = 1;
			return newAccountingNature;
		}
		/// <summary>
		/// Este metodo permite obtener una entidad de la fuente de datos bajo una expresión específica.
		/// </summary>
		/// <param name="expression">Expresión que devolverá el átomo que cumple con las propiedades indicadas en la entidad AccountingNature. Es un valor obligatorio.</param>
		/// <returns>Resultado del método bajo el formato GetAccountingNatureResult</returns>
		[Cache]
		public GetAccountingNatureResult Get(Expression<Func<AccountingNature, bool>> expression)
		{
			return this.clientAdapter.Get(expression);
		}
	}
}
