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
	public partial class AccountingAccountCatalogClient : IAccountingAccountCatalogClient
	{
		/// <summary>
		/// Every read on this class goes through this adapter. It is assigned in the constructor.
		/// </summary>
		private IAccountingAccountCatalogClient clientAdapter = null;
		/// <summary>
		/// The default is Local. Its implementation serves Get and GetAll and throws
		/// NotSupportedException for Create, Update and Delete.
		/// </summary>
		public AccountingAccountCatalogClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
		{
			// this.GetType() is passed rather than a fixed type, so a subclass reaches the factory
			// as its own type.
			clientAdapter = ClientAdapterFactory.GetInstance<IAccountingAccountCatalogClient>(this.GetType(), authorizationHeader, clientadapter);
		}
		/// <summary>
		/// Método encargado de generar un objeto de tipo AccountingAccountCatalog tipo correcto., asignará valores aleatorios a las propiedades que no tengan restricciones de llave.
		/// </summary>
		/// <param></param>
		/// <returns>AccountingAccountCatalog.</returns>
		public AccountingAccountCatalog GenerateAccountingAccountCatalogObject()
		{
			// Only ID and CreationDate change between calls. The text fields, Structure, Level,
			// Type and StatusID are fixed literals, so two generated objects differ only in those
			// first two fields.
			var newAccountingAccountCatalog = new AccountingAccountCatalog();
			newAccountingAccountCatalog.ID = Guid.NewGuid();
			newAccountingAccountCatalog.CreationDate = DateTime.UtcNow;
			newAccountingAccountCatalog.FileName = "Ex1832a297b04246e3b7342854c503323b";
			newAccountingAccountCatalog.Description = "Ex1832a297b04246e3b7342854c503323b";
			newAccountingAccountCatalog.Name = "Ex8e25f511ee4e4e1a8";
			newAccountingAccountCatalog.Structure = "3-4";
			newAccountingAccountCatalog.Level = 1;
			newAccountingAccountCatalog.Type = 1;
			newAccountingAccountCatalog.StatusID = 1;
			return newAccountingAccountCatalog;
		}
		/// <summary>
		/// Este metodo busca solo un registro.
		/// </summary>
		/// <param name="getParams">GetParams.</param>
		/// <returns>GetAccountCatalogResult.</returns>
		[Cache]
		public GetAccountCatalogResult Get(GetAccountCatalogParams getParams)
		{
			return this.clientAdapter.Get(getParams);
		}
		/// <summary>
		/// Este metodo busca todos los registros según el filtro.
		/// </summary>
		/// <param name="getAllParams">GetAllParams.</param>
		/// <returns>GetAllAccountCatalogResult.</returns>
		[Cache]
		public GetAllAccountCatalogResult GetAll(GetAllAccountCatalogParams getAllParams)
		{
			return this.clientAdapter.GetAll(getAllParams);
		}
	}
}
